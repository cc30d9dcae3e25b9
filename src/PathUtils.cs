/*
 * Path helpers: the streaming-assets folder as Unity reports it, and Path.Combine over any number
 * of parts.
 */
using System.IO;
using UnityEngine;

public static class PathUtils
{
    public static string StreamingAssetsWWWPath
    {
        get
        {
            return Application.streamingAssetsPath;
        }
    }

    public static string CombinePath(params string[] paths)
    {
        return Path.Combine(paths);
    }
}
