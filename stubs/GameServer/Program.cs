// Stand-in for the game server: SocketClient's TCP frame protocol and the HTTP upload service, on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

static class Program
{
    const int Tag = 612517207;
    static string uploads;

    static int Main(string[] args)
    {
        if (args.Length != 3 || args[0] != "127.0.0.1")
        {
            Console.Error.WriteLine("usage: GameServer.exe 127.0.0.1 <tcpPort> <httpPort> (only 127.0.0.1 is served)");
            return 2;
        }
        int tcpPort = int.Parse(args[1]), httpPort = int.Parse(args[2]);
        uploads = Path.Combine(Path.GetTempPath(), "gameserver-uploads-" + httpPort);
        Directory.CreateDirectory(uploads);

        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
        http.Start();
        new Thread(() => { while (true) { var c = http.GetContext(); ThreadPool.QueueUserWorkItem(_ => Serve(c)); } }) { IsBackground = true }.Start();

        var tcp = new TcpListener(IPAddress.Loopback, tcpPort);
        tcp.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        tcp.Start();
        Log("listening tcp 127.0.0.1:" + tcpPort + ", http 127.0.0.1:" + httpPort + ", uploads in " + uploads);
        while (true)
        {
            TcpClient client = tcp.AcceptTcpClient();
            new Thread(() => Session(client)) { IsBackground = true }.Start();
        }
    }

    static void Log(string s)
    {
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);
    }

    static void Session(TcpClient client)
    {
        string who = client.Client.RemoteEndPoint.ToString();
        Stream s = client.GetStream();
        Log(who + " connected");
        try
        {
            var push = new SCPushMessage { data = "welcome " + who };
            Send(s, TcpMessage.MessageId.PUSH, push);
            Log(who + " <- PUSH " + push.data);
            byte[] head;
            while ((head = Read(s, 12)) != null)
            {
                int tag = Int(head, 0), id = Int(head, 4), length = Int(head, 8);
                if (tag != Tag || length < 0)
                {
                    Log(who + " bad frame (tag " + tag + ", length " + length + "), closing");
                    break;
                }
                byte[] body = Read(s, length);
                if (body == null)
                    break;
                var mid = (TcpMessage.MessageId)id;
                if (mid == TcpMessage.MessageId.AUTH || mid == TcpMessage.MessageId.COMMAND)
                {
                    var req = ProtoBuf.Serializer.Deserialize<SCCommonMessage>(new MemoryStream(body));
                    var ans = new SCCommonMessage { code = req.code, msg = mid + " " + req.msg, data = req.data };
                    Log(who + " -> " + mid + " code=" + req.code + " msg=" + req.msg + " data=" + req.data);
                    Send(s, TcpMessage.MessageId.SCCOMMONMESSAGE, ans);
                    Log(who + " <- SCCOMMONMESSAGE code=" + ans.code + " msg=" + ans.msg + " data=" + ans.data);
                }
                else
                {
                    Log(who + " -> " + mid + " (" + length + " bytes), ignored");
                }
            }
        }
        catch (Exception e)
        {
            Log(who + " error: " + e.Message);
        }
        client.Close();
        Log(who + " disconnected");
    }

    static int Int(byte[] b, int at)
    {
        return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(b, at));
    }

    static byte[] Read(Stream s, int n)
    {
        byte[] b = new byte[n];
        for (int got = 0, r; got < n; got += r)
            if ((r = s.Read(b, got, n - got)) <= 0)
                return null;
        return b;
    }

    static void Send(Stream s, TcpMessage.MessageId id, ProtoBuf.IExtensible message)
    {
        var body = new MemoryStream();
        ProtoBuf.Serializer.Serialize(body, message);
        var frame = new MemoryStream();
        foreach (int v in new[] { Tag, (int)id, (int)body.Length })
            frame.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(v)), 0, 4);
        body.WriteTo(frame);
        lock (s)
            frame.WriteTo(s);
    }

    static void Serve(HttpListenerContext c)
    {
        int status = 200;
        byte[] answer;
        string path = Uri.UnescapeDataString(c.Request.Url.AbsolutePath.TrimStart('/'));
        try
        {
            if (c.Request.HttpMethod == "POST" && path == "upload")
                answer = Upload(c.Request, ref status);
            else if (c.Request.HttpMethod == "GET" && path.StartsWith("echo/"))
                answer = Encoding.UTF8.GetBytes(path.Substring(5));
            else if (c.Request.HttpMethod == "GET" && File.Exists(KeyFile(path)))
                answer = File.ReadAllBytes(KeyFile(path));
            else
            {
                status = 404;
                answer = Encoding.UTF8.GetBytes("not found: " + path);
            }
        }
        catch (Exception e)
        {
            status = 500;
            answer = Encoding.UTF8.GetBytes(e.Message);
        }
        Log("http " + c.Request.HttpMethod + " /" + path + " -> " + status + " (" + answer.Length + " bytes)");
        c.Response.StatusCode = status;
        c.Response.ContentLength64 = answer.Length;
        c.Response.OutputStream.Write(answer, 0, answer.Length);
        c.Response.Close();
    }

    static string KeyFile(string key)
    {
        return Path.Combine(uploads, Uri.EscapeDataString(key));
    }

    static byte[] Upload(HttpListenerRequest r, ref int status)
    {
        var ms = new MemoryStream();
        r.InputStream.CopyTo(ms);
        byte[] body = ms.ToArray();
        string type = r.ContentType ?? "";
        int bi = type.IndexOf("boundary=");
        string key = null, token = null;
        byte[] file = null;
        if (type.StartsWith("multipart/form-data") && bi >= 0)
        {
            string boundary = "--" + type.Substring(bi + 9).Trim('"');
            string text = Encoding.GetEncoding(28591).GetString(body);
            for (int at = text.IndexOf(boundary); at >= 0;)
            {
                int headStart = at + boundary.Length + 2, headEnd = text.IndexOf("\r\n\r\n", headStart);
                int next = text.IndexOf("\r\n" + boundary, Math.Max(headEnd, 0));
                if (headEnd < 0 || next < 0)
                    break;
                string head = text.Substring(headStart, headEnd - headStart);
                int ni = head.IndexOf("name=\"");
                string name = ni < 0 ? "" : head.Substring(ni + 6, head.IndexOf('"', ni + 6) - ni - 6);
                byte[] value = new byte[next - headEnd - 4];
                Array.Copy(body, headEnd + 4, value, 0, value.Length);
                if (name == "key") key = Encoding.UTF8.GetString(value);
                else if (name == "token") token = Encoding.UTF8.GetString(value);
                else if (name == "file") file = value;
                at = next + 2;
            }
        }
        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(token) || file == null)
        {
            status = 400;
            return Encoding.UTF8.GetBytes("{\"error\":\"multipart form needs key, token and file\"}");
        }
        File.WriteAllBytes(KeyFile(key), file);
        string md5;
        using (var h = MD5.Create())
            md5 = BitConverter.ToString(h.ComputeHash(file)).Replace("-", "").ToLowerInvariant();
        Log("upload key=" + key + " token=" + token + " size=" + file.Length + " md5=" + md5);
        return Encoding.UTF8.GetBytes("{\"key\":\"" + key.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",\"size\":" + file.Length + ",\"md5\":\"" + md5 + "\"}");
    }
}
