// Game server connection: SocketClient's frames, dispatch, failed connect and the net-error path, against stubs/GameServer.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so client, serverLog and server belong to one test,
/// and Dispose tears them down afterwards.
/// </summary>
public class SocketClientTests : IDisposable
{
    readonly SocketClient client = new SocketClient();
    readonly List<string> serverLog = new List<string>();
    Process server;

    public SocketClientTests()
    {
        Loom.Initialize();
        TimerManager.Initialize();
    }

    public void Dispose()
    {
        client.Destroy();
        StopServer();
        // Clears the singleton dispatcher's callback so the net-error test's list receives no
        // calls from later tests.
        ClientMessageDisPatcher.Singleton.SetMessageCallback(null);
    }

    void StartServer(int port)
    {
        server = Process.Start(TestHost.GameServer(port, port + 1));
        // Server stdout lines are collected asynchronously under a lock; a null line, which marks
        // end of stream, is stored as "".
        server.OutputDataReceived += (s, e) => { lock (serverLog) serverLog.Add(e.Data ?? ""); };
        server.BeginOutputReadLine();
        // Startup waits up to 10 s for the server to log "listening".
        Assert.True(Wait(() => ServerLogged("listening") > 0, 10));
    }

    void StopServer()
    {
        TestHost.Stop(server);
    }

    int ServerLogged(string text)
    {
        lock (serverLog)
            return serverLog.FindAll(l => l.Contains(text)).Count;
    }

    // pumps the frame loop (the main thread) as the start component does
    bool Wait(Func<bool> done, double seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        // Each pass runs one engine frame and one client.Update, which together drain queued
        // actions and received messages; done is checked once more after the deadline.
        while (!done() && DateTime.Now < end)
        {
            EngineHost.Frame();
            client.Update();
            Thread.Sleep(10);
        }
        return done();
    }

    static TcpMessage Command(uint code, string msg, string data)
    {
        return new TcpMessage(TcpMessage.MessageId.COMMAND, new SCCommonMessage { code = code, msg = msg, data = data });
    }

    static int Int(byte[] frame, int at)
    {
        // Header integers are big-endian, so the 4 bytes at offset at are converted to host order.
        return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(frame, at));
    }

    byte[] Frame(TcpMessage message)
    {
        // The private BuildPackage is reached by reflection so tests build frames exactly as the
        // client does.
        MethodInfo build = typeof(SocketClient).GetMethod("BuildPackage", BindingFlags.NonPublic | BindingFlags.Instance);
        return (byte[])build.Invoke(client, new object[] { message });
    }

    [Theory]
    [InlineData(TcpMessage.MessageId.COMMAND, true)]
    [InlineData(TcpMessage.MessageId.HEART_BEAT, false)]
    public void PackageIsTagIdLengthAndProtobufBody(TcpMessage.MessageId id, bool withMessage)
    {
        SCCommonMessage sent = withMessage ? new SCCommonMessage { code = 300, msg = "登录", data = "{\"user\":\"u1\"}" } : null;
        byte[] frame = Frame(new TcpMessage(id, sent));

        // Layout: 4 fixed tag bytes, the message id at offset 4, the body length at offset 8, and
        // the body from offset 12.
        Assert.Equal(new[] { 0x24, 0x82, 0x45, 0x57 }, new int[] { frame[0], frame[1], frame[2], frame[3] });
        Assert.Equal((int)id, Int(frame, 4));
        // The length field excludes the 12-byte header; with no message the body is empty, so the
        // frame is exactly 12 bytes.
        Assert.Equal(frame.Length - 12, Int(frame, 8));
        if (!withMessage)
        {
            Assert.Equal(12, frame.Length);
            return;
        }
        byte[] body = new byte[frame.Length - 12];
        Array.Copy(frame, 12, body, 0, body.Length);
        SCCommonMessage read = ProtoBufSocket.ProtobufSerilizer.DeSerialize<SCCommonMessage>(body);
        Assert.Equal(new object[] { sent.code, sent.msg, sent.data }, new object[] { read.code, read.msg, read.data });
    }

    [Fact]
    public void ConnectsThenDispatchesPushAndTheAnswerToACommand()
    {
        StartServer(9110);
        int mainThread = Thread.CurrentThread.ManagedThreadId, successThread = -1;
        List<TcpMessage> got = new List<TcpMessage>();
        // Connect runs on a worker thread, yet the success action must still run on the test
        // thread, which drains queued work inside Wait.
        new Thread(() => client.Connect("127.0.0.1", 9110, () => successThread = Thread.CurrentThread.ManagedThreadId, null, got.Add)).Start();

        Assert.True(Wait(() => got.Count > 0 && successThread != -1, 10));
        Assert.Equal(mainThread, successThread);
        // On connect the server pushes text starting with "welcome ". It answers a command with
        // SCCOMMONMESSAGE, echoing code and data with msg "COMMAND " plus the sent msg, e.g. 7,
        // "COMMAND ping", "abc".
        Assert.Equal(TcpMessage.MessageId.PUSH, got[0].messageId);
        Assert.StartsWith("welcome ", ((SCPushMessage)got[0].message).data);

        client.SendMessage(Command(7, "ping", "abc"));
        Assert.True(Wait(() => got.Count > 1, 10));
        Assert.Equal(TcpMessage.MessageId.SCCOMMONMESSAGE, got[1].messageId);
        SCCommonMessage answer = (SCCommonMessage)got[1].message;
        Assert.Equal(new object[] { 7u, "COMMAND ping", "abc" }, new object[] { answer.code, answer.msg, answer.data });
    }

    [Fact]
    public void UpdateDispatchesOnlyTheNewestMessage()
    {
        StartServer(9120);
        List<TcpMessage> got = new List<TcpMessage>();
        Assert.True(client.Connect("127.0.0.1", 9120, null, null, got.Add));
        client.SendMessage(Command(1, "first", "1"));
        client.SendMessage(Command(2, "second", "2"));
        DateTime end = DateTime.Now.AddSeconds(10);
        // Waits on the server's log, not the client, until both commands have arrived, then 300 ms
        // more so both replies are received.
        while (ServerLogged("<- SCCOMMONMESSAGE") < 2 && DateTime.Now < end)
            Thread.Sleep(20);
        Thread.Sleep(300);

        // Two Updates still yield one delivery, the second answer, so only the newest received
        // message is dispatched and the earlier one is dropped.
        client.Update();
        client.Update();
        Assert.Single(got);
        Assert.Equal("2", ((SCCommonMessage)got[0].message).data);
    }

    [Fact]
    public void ConnectWhereNothingListensRunsFailedActionOnMainThread()
    {
        int mainThread = Thread.CurrentThread.ManagedThreadId, failedThread = -1;
        bool connected = true;
        // connected starts true so the wait passes only once Connect has actually returned false.
        new Thread(() => connected = client.Connect("127.0.0.1", 9130, null, () => failedThread = Thread.CurrentThread.ManagedThreadId, null)).Start();

        Assert.True(Wait(() => failedThread != -1 && !connected, 10));
        Assert.Equal(mainThread, failedThread);
    }

    [Fact]
    public void ServerGoneReconnectsThreeTimesThenHandsNetErrorToDispatcher()
    {
        StartServer(9140);
        List<string> calls = new List<string>();
        int failures = 0;
        ClientMessageDisPatcher.Singleton.SetMessageCallback(calls.Add);
        Assert.True(client.Connect("127.0.0.1", 9140, null, () => failures++, m => { }));
        Assert.True(Wait(() => ServerLogged("<- PUSH") > 0, 10));
        // Killing the server after the first push starts the client's reconnect attempts.
        StopServer();

        Stopwatch watch = Stopwatch.StartNew();
        // Expects three failed reconnects, each running the failed action, then one NetError JSON
        // string handed to the dispatcher; the 9–20 s window bounds the total reconnect time.
        Assert.True(Wait(() => calls.Count > 0, 30));
        Assert.Equal(new[] { "{\"funName\":\"NetError\",\"methodName\":\"AIStudent\"}" }, calls);
        Assert.Equal(3, failures);
        Assert.InRange(watch.Elapsed.TotalSeconds, 9, 20);
    }

    [Fact]
    public void UnknownMessageIdIsSkippedWithItsBody()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 9150);
        listener.Start();
        try
        {
            List<TcpMessage> got = new List<TcpMessage>();
            Assert.True(client.Connect("127.0.0.1", 9150, null, null, got.Add));
            using (Socket peer = listener.AcceptSocket())
            {
                // The HEART_BEAT frame carries a body that the client must skip by its length; if
                // it misread the length, the PUSH that follows would not be delivered intact.
                peer.Send(Frame(new TcpMessage(TcpMessage.MessageId.HEART_BEAT, new SCCommonMessage { msg = "pong" })));
                peer.Send(Frame(new TcpMessage(TcpMessage.MessageId.PUSH, new SCPushMessage { data = "after" })));
                Assert.True(Wait(() => got.Count > 0, 5));
            }
            Assert.Equal("after", ((SCPushMessage)got[0].message).data);
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void ConnectionResetWhileReceivingReconnects()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 9160);
        listener.Start();
        try
        {
            Assert.True(client.Connect("127.0.0.1", 9160, null, null, m => { }));
            Socket peer = listener.AcceptSocket();
            Thread.Sleep(200);
            // Linger enabled with a zero timeout makes Close reset the connection instead of
            // closing it normally, so the client sees a reset while receiving.
            peer.LingerState = new LingerOption(true, 0);
            peer.Close();
            // A new pending connection on the listener shows the client reconnected after the
            // reset.
            Assert.True(Wait(() => listener.Pending(), 10));
        }
        finally
        {
            listener.Stop();
        }
    }
}
