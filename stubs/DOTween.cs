// Stand-in for DOTween (DG.Tweening). The tweens themselves are made in scenes, which are not
// written, so this keeps each id's state (playing forwards or backwards, paused, rewound) for a
// run to read.
using System.Collections.Generic;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static readonly Dictionary<object, string> States = new Dictionary<object, string>();

        public static void Play(object id) => States[id] = "playing";
        public static void PlayForward(object id) => States[id] = "playing forwards";
        public static void PlayBackwards(object id) => States[id] = "playing backwards";
        public static void Pause(object id) => States[id] = "paused";
        public static void Rewind(object id, bool includeDelay = true) => States[id] = "rewound";

        public static void RewindAll(bool includeDelay = true)
        {
            foreach (var id in new List<object>(States.Keys)) States[id] = "rewound";
        }
    }
}
