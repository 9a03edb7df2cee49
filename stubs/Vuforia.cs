// Stand-in for the Vuforia AR library: the device camera's torch, kept as a state, and the
// behaviours that the scripts switch on and off.
using UnityEngine;

namespace Vuforia
{
    public class CameraDevice
    {
        public static readonly CameraDevice Instance = new CameraDevice();
        public bool TorchOn;

        public bool SetFlashTorchMode(bool on)
        {
            TorchOn = on;
            return true;
        }
    }

    public class VuforiaBehaviour : Behaviour { }

    public class VideoBackgroundBehaviour : Behaviour { }
}
