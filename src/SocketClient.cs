/*
 * Keeps one TCP connection to a server and moves framed protobuf messages over it on two
 * background threads. Connect resolves the address, waits up to five seconds, then starts the send
 * and receive threads and a heartbeat timer. SendMessage frames a message and queues it for the
 * send thread. The receive thread parses frames into TcpMessage objects and queues them, and
 * Update hands the newest to the dispatcher. A lost link or bad frame queues Reconnect on the main
 * thread through Loom, which retries before reporting a network error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class SocketClient
{
    /// <summary>
    /// This is the chunk size for each Receive call and the cap on GetBytesReceive's initial buffer
    /// capacity; it does not limit a message body's total length.
    /// </summary>
    const int cPackageMaxLength = 1024;       //包的最大长度

    Socket mSocket = null;

    Thread mSendThread = null;
    Thread mReciveThread = null;

    /// <summary>
    /// Reconnect gives up when this reaches 3 and resets it to 0 after a successful connect.
    /// </summary>
    int mReconnectTime = 0;    //重新连接的次数   超出次数视为断网

    string mUrl = string.Empty;
    int mPort = -1;

    private System.Action ConnectSuccessAction;
    private System.Action ConnectFailedAction;

    private System.Action<TcpMessage> disPatcherAction = null; //派发socket协议消息的委托

	public static SocketClient Singleton 
	{
		get
		{
			return SingleManager.Singleton.GetSocketClient();
		}
	}

	private Queue<TcpMessage> mAllPackages = new Queue<TcpMessage>();	//存储解析完成的消息
    /// <summary>
    /// The send thread works through this list head first; a packet stays at index 0 until Send
    /// removes it.
    /// </summary>
    private List<byte[]> mSendList = new List<byte[]>();                //主线程数据
    /// <summary>
    /// SendMessage fills this buffer under its own lock, and the send thread moves it into
    /// mSendList once that list is empty.
    /// </summary>
    private List<byte[]> mTempSendList = new List<byte[]>();            //临时线程数据

    ulong mHeartTimerID = ulong.MaxValue;
    /// <summary>
    /// The value is -1 while a connect is pending or after Close, 1 after EndConnect succeeds and 0
    /// after it throws; Update dispatches nothing unless it is 1.
    /// </summary>
    int mConnected = -1;        //连接状态

    // 在非主线程中连接socket
    public bool Connect(string url, int port, System.Action successAction, System.Action failedAction,System.Action<TcpMessage> disPatcherAction)
    {
        // The endpoint and callbacks are stored so Reconnect can call Connect again with the same
        // arguments; then the queues from any earlier connection are cleared.
        mUrl = url;
        mPort = port;
        ConnectSuccessAction = successAction;
        ConnectFailedAction = failedAction;
        this.disPatcherAction = disPatcherAction;
        mAllPackages.Clear();
        mSendList.Clear();
        mTempSendList.Clear();

        mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        return SocketConnection(url, port);
    }

    public void SendMessage(TcpMessage c2s) 
    {
        byte[] data = BuildPackage(c2s);
        if (!mTempSendList.Contains(data))
        {
            lock (mTempSendList)
            {
                mTempSendList.Add(data);
            }
        }
    }

    public void Update() 
    {
        if (mConnected != 1)
            return;

        TcpMessage package = null;
        lock (mAllPackages)
        {
            // Each message dequeued before the last is dropped, and the dispatcher then runs with
            // the queue lock held, so the receive thread waits to enqueue until it returns.
            while (mAllPackages.Count > 0) 
            {
                package = mAllPackages.Dequeue();
            }

            //这里 只取消息队列中最新的一个消息 
            if (package != null) 
            {
                if (disPatcherAction != null)
                {
                    disPatcherAction(package);
                }
                else 
                {
                    LogUtils.LogError("Dispatcher tcp msg error!");
                }
            }
        }
    }

    private IPAddress GetHost(string url)
    {
        // Without an http or https prefix the text must be an IP literal; a bare host name yields
        // null and the connect fails.
        if (!url.StartsWith("http://") && !url.StartsWith("https://"))
        {
            IPAddress ResolveResult = null;
            if (IPAddress.TryParse(url, out ResolveResult))
            {
                return ResolveResult;
            }
            else
            {
                return null;
            }
        }

        try
        {
            // With a scheme, the prefix is stripped and the name resolved by DNS; the first IPv4
            // address is chosen to match the InterNetwork socket, or null if there is none.
            url = url.Replace("http://", string.Empty).Replace("https://", string.Empty);
            IPHostEntry netHost = Dns.GetHostEntry(url);
            if (netHost == null)
            {
                return null;
            }
            return Array.Find(netHost.AddressList, address => address.AddressFamily == AddressFamily.InterNetwork);
        }
        catch (System.Exception ex)
        {
            LogUtils.LogException(ex);
        }
        return null;
    }

    bool SocketConnection(string url, int port)
    {
        bool isConnected = false;

        try
        {
            IPAddress host = GetHost(url);
            if (host == null)
                return false;
            IPEndPoint ep = new IPEndPoint(host, port);
            IAsyncResult result = mSocket.BeginConnect(ep, new AsyncCallback(ConnectCallBack), mSocket);

            // This blocks the calling thread for up to 5000 ms; false means a timeout, which
            // closes the socket and reports failure.
            isConnected = result.AsyncWaitHandle.WaitOne(5000, false);

            if (isConnected)//连接成功
            {
                // The wait handle can signal before the callback has stored its result, so this
                // polls every 100 ms until mConnected leaves -1.
                while (mConnected == -1)
                {
                    Thread.Sleep(100);
                }

                if (mConnected == 1)
                {
                    // Both worker threads start only after a successful connect; each leaves its
                    // loop and queues Reconnect when it finds the link gone.
                    mSendThread = new Thread(new ThreadStart(SendThread));
                    mSendThread.Start();

                    mReciveThread = new Thread(new ThreadStart(ReceiveThread));
                    mReciveThread.Start();

                    //确保员连接心跳
                    mHeartTimerID = TimerManager.RegisterPermanent(60, ()=> 
                    {
                        this.SendMessage(new TcpMessage(TcpMessage.MessageId.HEART_BEAT));
                    });

                    Loom.QueueOnMainThread(() =>
                    {
                        if(ConnectSuccessAction!=null)
                        {
                            ConnectSuccessAction();
                        }
                    });

                    return true;
                }
                else
                {
                    Loom.QueueOnMainThread(() =>
                    {
                        if (ConnectFailedAction != null)
                        {
                            ConnectFailedAction();
                        }
                    });

                    return false;
                }
            }
            else
            {
                Close();
                Loom.QueueOnMainThread(()=> 
                {
                    if (ConnectFailedAction != null)
                    {
                        ConnectFailedAction();
                    }
                });

                return false;
            }
        }
        catch (Exception e)
        {
            LogUtils.LogException(e);
            Close();
            return false;
        }
    }

    // 该方法被调用后的状态
    void ConnectCallBack(IAsyncResult asyncresult)
    {
        try
        {
            mConnected = -1;
            Socket socket = asyncresult.AsyncState as Socket;

            if (socket != null)
            {
                socket.EndConnect(asyncresult);
                mConnected = 1;     //成功状态
            }
        }
        catch (System.Exception e)
        {
            mConnected = 0;         //失败状态
            LogUtils.LogException(e);
        }
    }

    // 线程轮询send队列 并开始发送
    void SendThread()
    {
        while (true)
        {
            // Pending packets go first; new ones are pulled in only when mSendList is empty, and
            // the thread sleeps 50 ms only when both lists are empty.
            if (mSendList.Count > 0)
            {
                if (mSocket != null && !mSocket.Connected && !IsConnected())
                {
                    Loom.QueueOnMainThread(Reconnect);
                    break;
                }

                // Only the head is sent; Send removes it, or after WouldBlock leaves it to be
                // retried on the next pass.
                Send(mSendList[0]);
            }
            else if (mTempSendList.Count > 0)
            {
                lock (mTempSendList)
                {
                    mSendList.AddRange(mTempSendList);
                    mTempSendList.Clear();
                }
            }
            else
            {
                Thread.Sleep(50);
                continue;
            }
        }
    }

    void Send(byte[] bytes)
    {
        try
        {
            mSocket.Send(bytes, SocketFlags.None);
        }
        catch (SocketException e)
        {
            //WSAEWOULDBLOCK错误码: 包留在队首, 由发送线程重发
            if (e.NativeErrorCode.Equals((int)SocketError.WouldBlock))
            {
                return;
            }
            else
            {
                // Any other socket error reports a network error on the main thread, and the
                // packet is still removed below, so it is not resent.
                Loom.QueueOnMainThread(CallClientNetError);
            }
        }
        mSendList.RemoveAt(0);
    }

    // 轮询接受数据(接受数据为线程安全的)队列 并处理相关协议
    void ReceiveThread()
    {
        while (true)
        {
            if (mSocket != null && !mSocket.Connected && !IsConnected())
            {
                Loom.QueueOnMainThread(Reconnect);
                break;
            }

            // Each frame is a 4-byte tag, id and body length in network byte order, then the body;
            // a PUSH frame of length 10 takes 12 + 10 bytes.
            byte[] tag = GetBytesReceive(4);
            int tagInt = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(tag, 0));

            // A mismatch means the stream is out of step or holds the zero-filled bytes of a
            // dropped connection, so the thread stops and asks for a reconnect.
            if (tagInt != 612517207)//验证tag
            {
                Loom.QueueOnMainThread(Reconnect);
                break;
            }

            byte[] bytesMessageId = GetBytesReceive(4);
            int messageId = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bytesMessageId, 0));

            byte[] bytesLength = GetBytesReceive(4);
            int length = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bytesLength, 0));

            if (length < 0)
            {
                Loom.QueueOnMainThread(Reconnect);
                break;
            }

            TcpMessage message = null;

            switch ((TcpMessage.MessageId)messageId)
            {
                    case TcpMessage.MessageId.PUSH:
                        message = new TcpMessage((TcpMessage.MessageId)messageId, ProtoBufSocket.ProtobufSerilizer.DeSerialize<SCPushMessage>(GetBytesReceive(length)));
                        break;
                    case TcpMessage.MessageId.SCCOMMONMESSAGE:
                        message = new TcpMessage((TcpMessage.MessageId)messageId, ProtoBufSocket.ProtobufSerilizer.DeSerialize<SCCommonMessage>(GetBytesReceive(length)));
                        break;
                default:
                    // The body of an unknown id is still read and discarded, so the next read
                    // starts at a frame tag.
                    GetBytesReceive(length);
                    LogUtils.LogError("Process Tcp Msg Error! Msg id is " + messageId.ToString());
                    break;
            }

            if (message != null)
            {
                lock (mAllPackages)
                {
                    mAllPackages.Enqueue(message);
                }
            }
        }
    }

    //获得未知长度的字节
    byte[] GetBytesReceive(int length)
    {
        // This loops because Receive may return fewer bytes than asked; for a length of 2500 it
        // asks for 1024, 1024 and then at most 452, subtracting what actually arrived.
        using (MemoryStream buffer = new MemoryStream(Math.Min(length, cPackageMaxLength)))
        {
            byte[] bytes = new byte[cPackageMaxLength];

            while (length > 0)
            {
                int len = (length < cPackageMaxLength) ? length : cPackageMaxLength;
                int recieveLen = 0;
                try
                {
                    // A SocketException is logged and leaves recieveLen at 0, so it is handled
                    // like a closed connection.
                    recieveLen = mSocket.Receive(bytes, len, SocketFlags.None);
                }
                catch (SocketException e)
                {
                    LogUtils.LogException(e);
                }
                if (recieveLen == 0)
                    return new byte[buffer.Length + length];    //服务器已断开或连接被重置: 返回空数据, tag校验不过即重连

                buffer.Write(bytes, 0, recieveLen);
                length -= recieveLen;
            }

            return buffer.ToArray();
        }
    }
  
    //build一个包 tag[4]   messageid[4]  length[4]  messageData[..]  =》 send
    byte[] BuildPackage(TcpMessage c2s)
    {
        byte[] messageBytes = ProtoBufSocket.ProtobufSerilizer.Serialize(c2s.message);
        // The buffer holds three header ints plus the body: a 20-byte body gives 32 bytes, written
        // in the field order ReceiveThread reads.
        ProtoBufSocket.ByteBuffer message = ProtoBufSocket.ByteBuffer.Allocate(messageBytes.Length + 4 + 4 + 4);
        message.WriteInt(612517207);
        message.WriteInt((int)c2s.messageId);
        message.WriteInt(messageBytes.Length);
        message.WriteBytes(messageBytes);
        return message.GetBytes();
    }
	
	public bool IsConnected()
	{
		bool isConnected = true;
		bool isBlockingState = mSocket.Blocking;
		try
		{
			ProtoBufSocket.ByteBuffer PingPongData = ProtoBufSocket.ByteBuffer.Allocate(12);
			PingPongData.WriteInt(612517207);
			PingPongData.WriteInt((int)TcpMessage.MessageId.HEART_BEAT);
			PingPongData.WriteInt(4);
			
			mSocket.Blocking = false;
			mSocket.Send(PingPongData.GetBytes(), 0, SocketFlags.None);     //发送0字节: 不抛异常即为连接
		}
		catch(SocketException e)
		{
			// WouldBlock from the non-blocking socket still means the link is up; any other socket
			// error means it is not.
			isConnected = (e.NativeErrorCode.Equals((int)SocketError.WouldBlock));
		}
		finally
		{
			mSocket.Blocking = isBlockingState;
		}
		return isConnected;
	}
	
	//重新连接(3次后通知断网)
	void Reconnect()
    {
        Close();

        ++mReconnectTime;

        bool isConnect = Connect(mUrl, mPort, ConnectSuccessAction,ConnectFailedAction,disPatcherAction);

        if (!isConnect)
        {
            // Each failure increments the counter: after failures 1 and 2 another try is scheduled
            // 5 seconds later, and the third failure closes the socket and reports a network
            // error.
            if (mReconnectTime < 3)
            {
                LeanTween.delayedCall(5, Reconnect);//reconnect again
            }
            else
            {
                Close();
                Loom.QueueOnMainThread(CallClientNetError);
            }
        }
        else
        {
            mReconnectTime = 0;
        }
    }

    public void Destroy() 
    {
        Close();
        mSendList.Clear();
        mTempSendList.Clear();
        mAllPackages.Clear();
    }

    //关闭Socket
    public void Close()
    {
        if(mHeartTimerID != ulong.MaxValue)
        {
            TimerManager.UnRegister(mHeartTimerID);
            mHeartTimerID = ulong.MaxValue;
        }

        // Worker threads are aborted and each joined for up to 1000 ms before the socket is shut
        // down and closed.
        if (mSendThread != null)
        {
            mSendThread.Abort();
            mSendThread.Join(1000);
            mSendThread = null;
        }

        if (mReciveThread != null)
        {
            mReciveThread.Abort();
            mReciveThread.Join(1000);
            mReciveThread = null;
        }

        if (mSocket != null)
        {
            if (mSocket.Connected)
                mSocket.Shutdown(SocketShutdown.Both);

            mSocket.Close();
            mSocket = null;

            mConnected = -1;
        }
    }

    void CallClientNetError()
    {
        // The failure is reported as JSON with funName NetError and the current method name from
        // MethodManager, passed to the client dispatcher as a string.
        LitJson.JsonData tcpState = new LitJson.JsonData();
        tcpState["funName"] = "NetError";
        tcpState["methodName"] = MethodManager.Singleton.GetMethodName();
        ClientMessageDisPatcher.Singleton.ClientCallBack(tcpState.ToJson());
    }
}
