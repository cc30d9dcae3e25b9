/*
 * Defines the operations ChivoxEngine forwards to: creating, starting, stopping and deleting the
 * engine, delivering results and the recording check must come from a subclass, while feed and
 * putback do nothing by default.
 */
using System;
using UnityEngine;

namespace Client.NativePlugin
{
    public abstract class ChivoxInterface
    {
        public Action<float> VolumeAction { get; set; }
        public abstract void ChivoxNew(string jsonConfig); //new;
        public abstract int ChivoxStart(string jsonParam, Action<string> callback);
        public virtual void ChivoxFeed(byte[] data) { }
        public abstract int ChivoxStop();
        public abstract int ChivoxDelete();
        public abstract void OnCallBack(string message);
        public abstract bool IsRecording();
        public virtual void PutbackAudio() { }
    }
}
