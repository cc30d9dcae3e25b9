// Stand-in for UnityEngine.Video.VideoPlayer: keeps the url it is given (no playback).
namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public string url { get; set; }
    }
}
