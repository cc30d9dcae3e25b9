/*
 * Drives the native aiengine library through P/Invoke: audio is recorded with Mic between start
 * and stop, then replayed to the engine in one batch. ChivoxNew creates the engine handle,
 * ChivoxStart only stores the parameters and callback and starts the microphone, and ChivoxStop
 * opens the engine session, feeds the recorded data and stops it. Results come back through
 * OnAIEngineCallBack, which copies them into a string and queues them to the main thread, where
 * ChivoxEngine.Singleton routes them to OnCallBack and the stored callback.
 */
using System.Runtime.InteropServices;
using AOT;
using Client.UniMic;
using System.Text;
using System;
using System.IO;
using UnityEngine;

namespace Client.NativePlugin
{
    public class ChivoxEngineNative : ChivoxInterface
    {
        private const string mLibName = "aiengine";
        /// <summary>
        /// Native engine handle from ChivoxNew; it stays the default zero pointer until ChivoxNew
        /// has run.
        /// </summary>
        IntPtr mEngine;
        private string mStartParam;
        private System.Action<string> mCallback;

        /// <summary>
        /// Signature the engine uses to report results: message points to size bytes of text.
        /// </summary>
        public delegate int aiengine_callback(IntPtr usrdata, [MarshalAs(UnmanagedType.LPStr)]string id, int type, IntPtr message, int size);
        static aiengine_callback cgl = OnAIEngineCallBack;

        [DllImport(mLibName)]
        public static extern int aiengine_opt(IntPtr engine, int opt, byte[] data, int size);

        [DllImport(mLibName)]
        public static extern IntPtr aiengine_new([MarshalAs(UnmanagedType.LPStr)]string cfg);

        [DllImport(mLibName)]
        public static extern int aiengine_start(IntPtr engine, [MarshalAs(UnmanagedType.LPStr)]string param, byte[] id, [MarshalAs(UnmanagedType.FunctionPtr)]aiengine_callback callback, IntPtr usrdata);

        [DllImport(mLibName)]
        public static extern int aiengine_feed(IntPtr engine, byte[] data, int size);

        [DllImport(mLibName)]
        public static extern int aiengine_stop(IntPtr engine);

        [DllImport(mLibName)]
        public static extern int aiengine_delete(IntPtr engine);

        [MonoPInvokeCallback(typeof(aiengine_callback))]
        public static int OnAIEngineCallBack(IntPtr usrdata, [MarshalAs(UnmanagedType.LPStr)]string id, int type, IntPtr msg, int size)
        {
            // The bytes are copied out before returning, since the pointer is only read during
            // this call.
            byte[] buf = new byte[size];
            System.Runtime.InteropServices.Marshal.Copy(msg, buf, 0, size);
            // Encoding.Default depends on the platform, so non-ASCII text is decoded with the
            // system's default code page.
            string result = System.Text.Encoding.Default.GetString(buf);


            Loom.QueueOnMainThread(() =>
            {
                // Cuts everything after the last closing brace, so trailing bytes after the JSON
                // are dropped; with no brace, LastIndexOf gives -1 and the message becomes an
                // empty string.
                ChivoxEngine.Singleton.OnCallBack(result.Substring(0, result.LastIndexOf("}") + 1));
            });

            return 0;
        }

        public override void ChivoxNew(string jsonConfig)
        {
            mEngine = aiengine_new(jsonConfig);
        }

        /// <summary>
        /// Returns 0 for every call; the engine session is not opened here, so start errors surface
        /// only from ChivoxStop.
        /// </summary>
        public override int ChivoxStart(string jsonParam, Action<string> callback)
        {
            mCallback = callback;
            mStartParam = jsonParam;
            Mic.Singleton.StartRecording();
            return (0);
        }

        public override void OnCallBack(string message)
        {
            if (mCallback != null)
            {
                mCallback(message);
            }
        }

        public override int ChivoxStop()
        {
            // The session opens only once recording ends. A non-zero start result ends the
            // recording and returns -1 before any audio is fed. The callback is kept in cgl,
            // because the engine calls it after this call returns.
            if (aiengine_start(mEngine, mStartParam, new byte[] { }, cgl, new IntPtr()) != 0)
            {
                Mic.Singleton.StopRecording();
                return -1;
            }

            using (MemoryStream stream = Mic.Singleton.StopRecording())
            {
                byte[] read = new byte[1024];
                if (stream == null)
                {
                    aiengine_stop(mEngine);
                    return -1;
                }
                // Skips the 44-byte header of a canonical PCM WAV stream so only sample data is
                // fed.
                stream.Seek(44, SeekOrigin.Begin);
                //需要按大小去读wav的文件，否则最后会把空的数据写进去，引擎会当成噪音
                int length;
                // Feeds in chunks of up to 1024 bytes, passing the real count of the last partial
                // chunk; for example 2500 bytes go as 1024, 1024 and 452.
                while ((length = stream.Read(read, 0, 1024)) > 0)
                {
                    aiengine_feed(mEngine, read, length);
                }
                stream.Dispose();
                stream.Close();
            }

            ///结束语音
            return aiengine_stop(mEngine);
        }

        /// <summary>
        /// Uses the handle from ChivoxNew; calling it before ChivoxNew passes the zero handle.
        /// </summary>
        public override int ChivoxDelete()
        {
            return aiengine_delete(mEngine);
        }

        public override bool IsRecording()
        {
            return Mic.Singleton.IsRecording;
        }
    }
}
