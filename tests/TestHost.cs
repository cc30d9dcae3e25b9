// What the tests share: the frame loop pump and the game server stand-in.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

static class TestHost
{
    // Runs frames (the main thread) until done or the time is up; says whether it is done.
    public static bool Pump(Func<bool> done, double seconds = 8)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.Elapsed.TotalSeconds > seconds)
                return false;
            EngineHost.Frame();
            Thread.Sleep(5);
        }
        return true;
    }

    public static ProcessStartInfo GameServer(int tcpPort, int httpPort)
    {
        string exe = Path.Combine(Path.GetDirectoryName(typeof(TestHost).Assembly.Location), "GameServer.exe");
        return new ProcessStartInfo("mono", "\"" + exe + "\" 127.0.0.1 " + tcpPort + " " + httpPort) { UseShellExecute = false, RedirectStandardOutput = true };
    }

    public static Process StartGameServer(int tcpPort, int httpPort)
    {
        Process server = Process.Start(GameServer(tcpPort, httpPort));
        Assert.Contains("listening", server.StandardOutput.ReadLine());
        return server;
    }

    public static void Stop(Process server)
    {
        if (server != null && !server.HasExited)
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}
