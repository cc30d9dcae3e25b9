/*
 * Implements INative without native work: CallClientFunc returns an empty string for any
 * arguments, and SetVideo creates a new VideoPlayer object whose url is empty.
 */
using UnityEngine.Video;
using UnityEngine;

public class AIStudentNativeAdapter : INative
{
    public string CallClientFunc(string funName, string methodName, params object[] args)
    {
        return string.Empty;
    }

    public void SetVideo()
    {
        VideoPlayer videoPlayer = new GameObject("VideoPlayer").AddComponent<VideoPlayer>();
        videoPlayer.url = string.Empty;

    }
}
