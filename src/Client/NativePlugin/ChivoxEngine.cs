/*
 * Gives the rest of the program one shared entry point to the speech evaluation engine and
 * forwards every call unchanged to a ChivoxInterface, which is always a ChivoxEngineNative created
 * on first use. Callers go through ChivoxNew, ChivoxStart and ChivoxStop in that order, because
 * the native stop step needs the handle from ChivoxNew and the parameters stored by ChivoxStart.
 */
using System;
using Client.NativePlugin;
using UnityEngine;

namespace Client.NativePlugin
{
    public class ChivoxEngine
    {
        static ChivoxEngine mChivoxEngine;
        /// <summary>
        /// Created on first access with no locking; native results reach it only after being queued
        /// onto the main thread.
        /// </summary>
        public static ChivoxEngine Singleton
        {
            get
            {
                if (mChivoxEngine == null)
                {
                    mChivoxEngine = new ChivoxEngine();
                }
                return mChivoxEngine;
            }
        }

        ChivoxInterface native;
        /// <summary>
        /// Lazily built so that no native object exists until the first engine call.
        /// </summary>
        ChivoxInterface chivox
        {
            get
            {
                if (native == null)
                {
                    native = new ChivoxEngineNative();
                }
                return native;
            }
        }

        public void ChivoxNew(string jsonConfig)
        {
            chivox.ChivoxNew(jsonConfig);
        }
        public int ChivoxStart(string jsonParam, Action<string> callback)
        {
            return chivox.ChivoxStart(jsonParam, callback);
        }
        public void ChivoxFeed(byte[] data)
        {
            chivox.ChivoxFeed(data);
        }
        public int ChivoxStop()
        {
            return chivox.ChivoxStop();
        }
        public int ChivoxDelete()
        {
            return chivox.ChivoxDelete();
        }

        /// <summary>
        /// Called on the main thread with each engine result, which is then handed to the callback
        /// passed to ChivoxStart.
        /// </summary>
        public void OnCallBack(string message)
        {
            chivox.OnCallBack(message);
        }
        public bool IsRecording()
        {
            return chivox.IsRecording();
        }
        public void PutbackAudio()
        {
            chivox.PutbackAudio();
        }
    }
}
