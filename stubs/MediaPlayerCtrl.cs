// Stand-in for the video player component (MediaPlayerCtrl): it keeps whether it plays and its
// position in milliseconds; no video is decoded.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    public bool playing;
    public int position;

    public void SeekTo(int positionMilliseconds) => position = positionMilliseconds;
    public void Play() => playing = true;
    public void Stop() => playing = false;
}
