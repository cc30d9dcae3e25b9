// Stand-in for UnityEngine.Networking (UnityWebRequest and its handlers) and WWWForm: real HTTP through .NET.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public event Action<AsyncOperation> completed;

        internal void Finish()
        {
            isDone = true;
            if (completed != null)
                completed(this);
        }
    }

    public class WWWForm
    {
        readonly string boundary = "----" + Guid.NewGuid().ToString("N");
        readonly MemoryStream body = new MemoryStream();

        public void AddField(string fieldName, string value)
        {
            Part("Content-Disposition: form-data; name=\"" + fieldName + "\"\r\nContent-Type: text/plain; charset=utf-8", Encoding.UTF8.GetBytes(value ?? ""));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType = null)
        {
            Part("Content-Disposition: form-data; name=\"" + fieldName + "\"; filename=\"" + (fileName ?? fieldName + ".dat") + "\"\r\nContent-Type: " + (mimeType ?? "application/octet-stream"), contents);
        }

        void Part(string head, byte[] content)
        {
            byte[] h = Encoding.UTF8.GetBytes("--" + boundary + "\r\n" + head + "\r\n\r\n");
            body.Write(h, 0, h.Length);
            body.Write(content, 0, content.Length);
            body.Write(new byte[] { 13, 10 }, 0, 2);
        }

        /// <summary>
        /// Always multipart in this stub; Unity's WWWForm sends application/x-www-form-urlencoded
        /// unless binary data has been added.
        /// </summary>
        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "multipart/form-data; boundary=" + boundary } }; }
        }

        public byte[] data
        {
            get
            {
                MemoryStream all = new MemoryStream();
                body.WriteTo(all);
                byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
                all.Write(end, 0, end.Length);
                return all.ToArray();
            }
        }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        static readonly ConcurrentQueue<UnityWebRequest> finished = new ConcurrentQueue<UnityWebRequest>();

        static UnityWebRequest()
        {
            EngineHost.OnFrame += () =>
            {
                UnityWebRequest r;
                while (finished.TryDequeue(out r))
                {
                    r.isDone = true;
                    r.operation.Finish();
                }
            };
        }

        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        readonly string method;
        byte[] body;
        string contentType;
        UnityWebRequestAsyncOperation operation;
        long length = -1, received, responseCode;
        volatile bool ended;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public int timeout { get; set; }
        public bool isDone { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }

        public float downloadProgress
        {
            get { return isDone ? 1f : length > 0 ? (float)Interlocked.Read(ref received) / length : -1f; }
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            return new UnityWebRequest(uri, "POST") { downloadHandler = new DownloadHandlerBuffer(), body = formData.data, contentType = formData.headers["Content-Type"] };
        }

        public static string EscapeURL(string s)
        {
            return System.Net.WebUtility.UrlEncode(s);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (operation != null)
                throw new InvalidOperationException("UnityWebRequest has already been sent");
            operation = new UnityWebRequestAsyncOperation();
            if (timeout > 0)
                cancel.CancelAfter(timeout * 1000);
            Task.Run(Run);
            return operation;
        }

        async Task Run()
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), url);
                if (body != null)
                {
                    request.Content = new ByteArrayContent(body);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                }
                using (HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                {
                    responseCode = (long)response.StatusCode;
                    length = response.Content.Headers.ContentLength ?? -1;
                    MemoryStream data = new MemoryStream();
                    using (Stream stream = await response.Content.ReadAsStreamAsync())
                    {
                        byte[] buffer = new byte[16384];
                        int n;
                        while ((n = await stream.ReadAsync(buffer, 0, buffer.Length, cancel.Token)) > 0)
                        {
                            data.Write(buffer, 0, n);
                            Interlocked.Add(ref received, n);
                        }
                    }
                    if (downloadHandler != null)
                        downloadHandler.Receive(data.ToArray());
                    if (responseCode >= 400)
                    {
                        isHttpError = true;
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = cancel.IsCancellationRequested ? (ended ? "Request aborted" : "Request timeout") : (e.InnerException ?? e).Message;
            }
            finished.Enqueue(this);
        }

        public void Abort()
        {
            ended = true;
            cancel.Cancel();
        }

        public void Dispose()
        {
            ended = true;
            cancel.Cancel();
        }
    }

    public class DownloadHandler
    {
        byte[] bytes;

        public byte[] data
        {
            get { return bytes; }
        }

        public string text
        {
            get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); }
        }

        internal virtual void Receive(byte[] received)
        {
            bytes = received;
        }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D decoded;

        /// <summary>
        /// The readable flag is ignored here, while Unity uses it to decide whether the texture's
        /// pixels stay readable from script.
        /// </summary>
        public DownloadHandlerTexture(bool readable)
        {
        }

        public Texture2D texture
        {
            get { return decoded; }
        }

        internal override void Receive(byte[] received)
        {
            base.Receive(received);
            try
            {
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(new MemoryStream(received)))
                {
                    int w = bitmap.Width, h = bitmap.Height;
                    Color[] pixels = new Color[w * h];
                    for (int y = 0; y < h; y++)
                        for (int x = 0; x < w; x++)
                        {
                            System.Drawing.Color c = bitmap.GetPixel(x, h - 1 - y);
                            pixels[y * w + x] = new Color(c.R / 255f, c.G / 255f, c.B / 255f, c.A / 255f);
                        }
                    decoded = new Texture2D(w, h);
                    decoded.SetPixels(pixels);
                    decoded.Apply();
                }
            }
            catch (Exception)
            {
                // Not an image System.Drawing reads: Unity gives an 8x8 placeholder.
                decoded = new Texture2D(8, 8);
            }
        }
    }

    public class DownloadHandlerAudioClip : DownloadHandler
    {
        /// <summary>
        /// Both arguments are ignored here; GetContent hands the body to AudioClip.ReadWav whatever
        /// the audio type, where Unity decodes by the type given.
        /// </summary>
        public DownloadHandlerAudioClip(string url, AudioType audioType)
        {
        }

        public static AudioClip GetContent(UnityWebRequest www)
        {
            int channels, frequency;
            float[] samples = AudioClip.ReadWav(www.downloadHandler.data, www.url, out channels, out frequency);
            AudioClip clip = AudioClip.Create(Path.GetFileNameWithoutExtension(www.url), samples.Length / channels, channels, frequency, false);
            clip.SetData(samples, 0);
            return clip;
        }
    }

    public static class UnityWebRequestMultimedia
    {
        public static UnityWebRequest GetAudioClip(string uri, AudioType audioType)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerAudioClip(uri, audioType) };
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture(true) };
        }
    }
}
