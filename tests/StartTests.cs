/*
 * Exercises the main-thread plumbing: Loom's queue, and TimerManager's permanent timers and
 * TimeLines, all driven by EngineHost.Frame. It also covers two Tools helpers and a GameLauncher
 * run against the game server. Timer tests run inside Fast, which initializes TimerManager, runs
 * one frame and sets Time.timeScale to 20 so seconds-long timers finish quickly, then restores 1
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class StartTests
{
    static void Fast(Action body)
    {
        TimerManager.Initialize();
        EngineHost.Frame();
        // At scale 20 a 2 s TimeLine ends after about 0.1 s of real time; the tests rely on timers
        // following scaled time.
        Time.timeScale = 20f;
        try
        {
            body();
        }
        finally
        {
            // Restored in finally so a failing test does not speed up later ones.
            Time.timeScale = 1f;
        }
    }

    [Fact]
    public void QueuedActionRunsOnNextFrameOnMainThread()
    {
        Loom.Initialize();
        int ranOn = -1;
        Thread worker = new Thread(() => Loom.QueueOnMainThread(() => ranOn = Thread.CurrentThread.ManagedThreadId));
        worker.Start();
        // After Join the action is queued but not yet run; it runs only on the next frame, on this
        // thread.
        worker.Join();
        Assert.Equal(-1, ranOn);
        EngineHost.Frame();
        Assert.Equal(Thread.CurrentThread.ManagedThreadId, ranOn);
    }

    [Fact]
    public void PermanentTimerRepeatsUntilUnregistered()
    {
        Fast(() =>
        {
            int count = 0;
            // Registration happens on a Task.Run thread, yet the timer still ticks on frames;
            // Result hands back its id.
            ulong id = Task.Run(() => TimerManager.RegisterPermanent(1, () => count++)).Result;
            TestHost.Pump(() => count >= 3, 10);
            TimerManager.UnRegister(id);
            int stopped = count;
            Assert.True(stopped >= 3);
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(5);
                EngineHost.Frame();
            }
            // Twenty more frames after UnRegister must leave count unchanged.
            Assert.Equal(stopped, count);
        });
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TimeLineCountsToItsEndAndIsRemoved(bool clockwise)
    {
        Fast(() =>
        {
            List<float> seen = new List<float>();
            bool ended = false;
            // The 2 s TimeLine counts up to 2 when clockwise and down to 0 otherwise. ended
            // records IsEnd, and the assert at the top fails if the callback runs again after the
            // end.
            TimeLine timeLine = TimerManager.Register(2, t =>
            {
                Assert.False(ended);
                seen.Add(t.Countdown);
                ended = t.IsEnd();
            }, clockwise);
            // Calls back every 500 ms of timer time.
            timeLine.CallbackInterval = 500;
            Assert.Equal(clockwise, timeLine.Clockwise);
            TestHost.Pump(() => ended, 10);
            Assert.True(ended);
            Assert.True(seen.Count >= 2);
            for (int i = 1; i < seen.Count; i++)
            {
                Assert.True(clockwise ? seen[i] > seen[i - 1] : seen[i] < seen[i - 1]);
            }
            Assert.Equal(clockwise ? 2f : 0f, seen[seen.Count - 1]);
            int calls = seen.Count;
            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(5);
                EngineHost.Frame();
            }
            // Ten more frames must bring no calls, since an ended TimeLine is removed.
            Assert.Equal(calls, seen.Count);
        });
    }

    [Fact]
    public void DestroyedTimeLineStopsCallingBack()
    {
        Fast(() =>
        {
            int count = 0;
            // 100000 ms does not run out during the test, and CallbackInterval 0 calls back on
            // every frame.
            TimeLine timeLine = TimerManager.RegisterMsec(100000, t => count++);
            timeLine.CallbackInterval = 0;
            TestHost.Pump(() => count >= 2, 10);
            timeLine.Destroy();
            int stopped = count;
            EngineHost.Frame();
            Assert.Equal(stopped, count);
        });
    }

    [Theory]
    [InlineData("#FF8000", 255, 128, 0, 255)]
    [InlineData("#10203040", 16, 32, 48, 64)]
    public void HexToColorReadsBothForms(string hex, byte r, byte g, byte b, byte a)
    {
        // "#RRGGBB" yields alpha 255 and "#RRGGBBAA" reads alpha from the last pair, e.g. 80 hex =
        // 128.
        Color32 c = Tools.HexToColor(hex);
        Assert.Equal(new byte[] { r, g, b, a }, new[] { c.r, c.g, c.b, c.a });
    }

    [Theory]
    [InlineData("13800138000", true)]
    [InlineData("1380013800", false)]
    [InlineData("23800138000", false)]
    [InlineData("1380013800a", false)]
    public void IsPhoneNumberValidWantsElevenDigitMobile(string number, bool valid)
    {
        // Valid needs eleven characters, a leading 1 and digits only; each false case breaks
        // exactly one of these.
        Assert.Equal(valid, Tools.IsPhoneNumberValid(number));
    }

    [Fact]
    public void LauncherConnectsToTheSettingsServerAndLogsTheDispatchedPush()
    {
        // No address is passed to the launcher, so the server must listen on 9000, where the
        // launcher connects.
        Process server = TestHost.StartGameServer(9000, 9002);
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        GameObject launcher = null;
        try
        {
            // Synchronized because socket threads may write to the console while the test reads
            // it.
            Console.SetOut(TextWriter.Synchronized(log));
            launcher = new GameObject("GameLauncher");
            launcher.AddComponent<GameLauncher>();
            TestHost.Pump(() => log.ToString().Contains("Dispatched messageId:PUSH"), 10);
            Assert.Contains("Connected to the game server", log.ToString());
            Assert.Contains("Dispatched messageId:PUSH", log.ToString());
        }
        finally
        {
            Console.SetOut(console);
            // The singleton client is destroyed so later tests start with no open connection.
            SocketClient.Singleton.Destroy();
            if (launcher != null)
                UnityEngine.Object.Destroy(launcher);
            TestHost.Stop(server);
        }
    }
}
