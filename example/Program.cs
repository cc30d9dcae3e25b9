using System;
using System.Threading;
using UnityEngine;

// Plays the Unity player: the start component, then the frame loop until the given frame count is reached, or without one until stdin closes.
public static class Program
{
    public static int Main(string[] args)
    {
        int maxFrames = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;
        bool stdinClosed = false;
        Thread reader = new Thread(() =>
        {
            while (Console.In.ReadLine() != null)
            {
            }
            stdinClosed = true;
        });
        reader.IsBackground = true;
        if (args.Length == 0)
            reader.Start();

        new GameObject("GameLauncher").AddComponent<GameLauncher>();
        for (int frame = 0; frame < maxFrames && !stdinClosed; frame++)
        {
            EngineHost.Frame();
            Thread.Sleep(16);
        }
        EngineHost.Quit();
        return 0;
    }
}
