/*
 * Runs the same IM scenarios against three backends: the IMSDK component, IMSDKOSX and IMSDKWin32.
 * Each backend is wrapped in a Session of delegates, so the test bodies do not depend on which one
 * is used. Open initializes Loom and TimerManager and builds the session. Tests pump frames until
 * Ready, act, and read outcomes from console output captured by CaptureLog. End and RestoreLog run
 * in finally blocks so the backend is shut down and the console reset even on failure. A separate
 * test feeds raw message JSON to IMSDKOSX.OnReceiveMessage to see which custom elements reach the
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Client.NativePlugin;
using UnityEngine;
using Xunit;

public class IMSDKTests
{
    class Session
    {
        public Action<Action<string>> SetCallback;
        public Func<string, string, Action, TIMResult> Login;
        public Action<string> Send;
        public Action Version, Logout, End;
        /// <summary>
        /// Ready defaults to always true; only the Windows session replaces it with a wait for its
        /// init log line.
        /// </summary>
        public Func<bool> Ready = () => true;
    }

    static StringWriter CaptureLog()
    {
        StringWriter log = new StringWriter();
        // Out and Error share one synchronized wrapper around log, so lines written from other
        // threads do not interleave; callers read log itself.
        TextWriter both = TextWriter.Synchronized(log);
        Console.SetOut(both);
        Console.SetError(both);
        return log;
    }

    static void RestoreLog()
    {
        // Restores fresh writers on the real standard streams rather than the previous
        // Console.Out; AutoFlush makes output appear at once.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
    }

    static bool Logged(StringWriter log, string text)
    {
        lock (log)
        {
            return log.ToString().Contains(text);
        }
    }

    // Starts a session on the named backend: Windows through the IMSDK component (this process is
    // 64-bit), OSX and Win32 created directly.
    static Session Open(string backend, StringWriter log)
    {
        // Loom is initialized first because completions and callbacks are checked to arrive on
        // this thread, where queued work runs on each EngineHost.Frame.
        Loom.Initialize();
        TimerManager.Initialize();
        if (backend == "Windows")
        {
            IMSDK im = new GameObject("IMSDK").AddComponent<IMSDK>();
            // The init result is not returned here; success only shows later as "TIMInit code 0"
            // in the log, which Ready waits for.
            im.TimInit(1400000001, "{}");
            return new Session
            {
                Ready = () => Logged(log, "TIMInit code 0"),
                SetCallback = im.SetMessageCallback, Login = (u, sig, a) => { im.TimLogin(u, sig, a); return TIMResult.TIM_SUCC; }, Send = m => im.SendMessage("group1", m),
                Version = im.TIMGetSDKVersion, Logout = im.TimLogOut,
                End = () => { im.TimUnInit(); UnityEngine.Object.Destroy(im.gameObject); }
            };
        }
        IMInterface native = backend == "OSX" ? (IMInterface)new IMSDKOSX() : new IMSDKWin32();
        // OSX is given "{}" and Win32 "account" as the second argument; init must return TIM_SUCC
        // or the test stops here.
        Assert.Equal(TIMResult.TIM_SUCC, native.TimInit(1400000001, backend == "OSX" ? "{}" : "account"));
        return new Session
        {
            SetCallback = native.SetMessageCallback, Login = native.TimLogin,
            Send = m => native.SendMessage("group1", TIMConvType.kTIMConv_Group, m),
            Version = () => native.TIMGetVersion(), Logout = () => native.TimLogout(), End = () => native.TimUnInit()
        };
    }

    [Theory]
    [InlineData("Windows")]
    [InlineData("OSX")]
    [InlineData("Win32")]
    public void LoginCompletesOnMainThreadAndSentMessageReachesCallback(string backend)
    {
        StringWriter log = CaptureLog();
        Session s = Open(backend, log);
        try
        {
            Assert.True(TestHost.Pump(s.Ready));
            List<string> got = new List<string>();
            int completedOn = -1;
            s.SetCallback(m => got.Add(m));
            // The completion records its thread id, which must equal the test thread's, showing
            // the result was handed to the frame loop.
            s.Login("alice", "sig", () => completedOn = Thread.CurrentThread.ManagedThreadId);
            Assert.True(TestHost.Pump(() => completedOn != -1));
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, completedOn);

            s.Send("{\"cmd\":\"hi\",\"n\":1}");
            Assert.True(TestHost.Pump(() => got.Count > 0));
            Assert.Equal("{\"cmd\":\"hi\",\"n\":1}", got[0]);

            s.Version();
            Assert.True(TestHost.Pump(() => Logged(log, "stand-in")));
            s.Logout();
            // After logout a send must fail, and the two backend families log different texts for
            // that, so the expected text is chosen by backend.
            s.Send("{}");
            Assert.True(TestHost.Pump(() => Logged(log, backend == "Windows" ? "TIMMsgSendNewMsg code -2" : "Failed Code is TIM_ERR_NOTLOGIN")));
        }
        finally
        {
            s.End();
            RestoreLog();
        }
        if (backend == "Windows")
            Assert.True(TestHost.Pump(() => Process.GetProcessesByName("ImsdkClientForm").Length == 0, 3));
    }

    [Theory]
    [InlineData("Windows")]
    [InlineData("OSX")]
    [InlineData("Win32")]
    public void EmptySignatureRunsNoCompletionAndLogsFailure(string backend)
    {
        StringWriter log = CaptureLog();
        Session s = Open(backend, log);
        try
        {
            Assert.True(TestHost.Pump(s.Ready));
            bool completed = false;
            TIMResult result = s.Login("alice", "", () => completed = true);
            Assert.True(TestHost.Pump(() => Logged(log, backend == "Windows" ? "TIMLogin code -4" : "TimLogin Failed Code is TIM_ERR_PARAM")));
            // A condition that is never true makes this a 0.3 s wait with frames running, so a
            // wrongly queued completion has time to run before the check.
            TestHost.Pump(() => false, 0.3);
            Assert.False(completed);
            if (backend != "Windows")
                Assert.Equal(TIMResult.TIM_ERR_PARAM, result);
        }
        finally
        {
            s.End();
            RestoreLog();
        }
    }

    [Theory]
    [InlineData("{\"a\":1}xy", "{\"a\":1}")]
    [InlineData("no brace", "")]
    public void OSXPassesOnlyCustomElementsWithDataCutAfterLastBrace(string data, string expected)
    {
        Loom.Initialize();
        List<string> got = new List<string>();
        new IMSDKOSX().SetMessageCallback(m => got.Add(m));
        // Inner quotes are escaped and the data wrapped in quotes so it sits as a JSON string
        // value.
        string custom = "\"" + data.Replace("\"", "\\\"") + "\"";
        // The array holds a text element, an empty custom element and the custom element under
        // test, and exactly one string must arrive. "{\"a\":1}xy" arrives as "{\"a\":1}", cut
        // after its last brace, and data with no brace arrives as "".
        IMSDKOSX.OnReceiveMessage("[{\"message_elem_array\":[{\"elem_type\":0,\"text_elem_content\":\"t\"}," +
            "{\"elem_type\":3,\"custom_elem_data\":\"\"},{\"elem_type\":3,\"custom_elem_data\":" + custom + "}]}]", IntPtr.Zero);
        // One frame runs the callback queued through Loom.
        EngineHost.Frame();
        Assert.Equal(new[] { expected }, got.ToArray());
    }
}
