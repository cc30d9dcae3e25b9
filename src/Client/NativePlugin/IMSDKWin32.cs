/*
 * P/Invoke binding to the timwarpper native library, which IMSDK selects in 32-bit processes. The
 * constructor registers a static receive delegate. Init, login, logout, send and uninit each call
 * one underscore-prefixed export and return its status synchronously. Outgoing message JSON goes
 * to the library unchanged, and each received payload is forwarded whole to the registered action
 * on the main thread.
 */
using System;
using System.Runtime.InteropServices;
using AOT;
using LitJson;
using UnityEngine;

namespace Client.NativePlugin
{
    public class IMSDKWin32 : IMInterface
    {
        /// <summary>
        /// Every import below binds to this library name.
        /// </summary>
        const string mLibName = "timwarpper";

        /// <summary>
        /// Static because OnReceiveMessage is static; SetMessageCallback overwrites it for all
        /// instances.
        /// </summary>
        private static Action<string> mMessageAction;
        // Kept for the native library, which calls it after the constructor returns.
        private static TIMRecvNewMsgCallback mRecvCallback = OnReceiveMessage;
        
        [DllImport(mLibName, EntryPoint = "_TIMInit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _TIMInit(int appId, string accountType, System.IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "_TIMUninit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _TIMUninit();

        [DllImport(mLibName, EntryPoint = "_TIMGetSDKVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr _TIMGetSDKVersion();
        
        [DllImport(mLibName, EntryPoint = "_TIMLogin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _TIMLogin(string userId, string userSig, IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "_TIMLogout", CallingConvention = CallingConvention.Cdecl)]
        public static extern void _TIMLogout(IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "_TIMMsgSendNewMsg", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _TIMMsgSendNewMsg(string convId, int convType, string jsonParam, System.IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "_TIMAddRecvNewMsgCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void _TIMAddRecvNewMsgCallback(TIMRecvNewMsgCallback cb, System.IntPtr userData);
        
        public IMSDKWin32()
        {
            _TIMAddRecvNewMsgCallback(mRecvCallback, IntPtr.Zero);
        }
        
        /// <summary>
        /// The second argument is named accountType here but receives IMSDK's sdkConfig string
        /// unchanged; user data is always null.
        /// </summary>
        public override TIMResult TimInit(int appId, string accountType)
        {
            TIMResult result = (TIMResult)_TIMInit(appId, accountType, IntPtr.Zero);
            
            if (result != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("TimInit Init Failed Code is {0}", result.ToString()));
            }

            return result;
        }
        
        public override TIMResult TimLogin(string userId, string userSig, Action action)
        {
            // The login result is synchronous: the completion action runs on the main thread after
            // a successful login. A failed request is logged, and its code is returned.
            TIMResult result = (TIMResult)_TIMLogin(userId, userSig, IntPtr.Zero);

            if (result != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("TimLogin Failed Code is {0}", result));
            }
            else
            {
                Loom.QueueOnMainThread(action);
            }

            return result;
        }
        
        public override TIMResult TimLogout()
        {
            // _TIMLogout returns nothing, so TIM_SUCC is reported regardless.
            _TIMLogout(IntPtr.Zero);

            return TIMResult.TIM_SUCC;
        }

        public override TIMResult TimUnInit()
        {
            // The native status is discarded.
            _TIMUninit();

            return TIMResult.TIM_SUCC;
        }

        public override TIMResult SendMessage(string convId, TIMConvType convType, string jsonParam)
        {
            // jsonParam is passed as given, unlike IMSDKOSX, which wraps it in a custom element.
            TIMResult ret = (TIMResult)_TIMMsgSendNewMsg(convId, (int)convType, jsonParam, IntPtr.Zero);
            if(ret != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("SendMessage Failed Code is {0}", ret));
            }
            return ret;
        }
        
        public override void SetMessageCallback(Action<string> message)
        {
            mMessageAction = message;
        }
        
        public override TIMResult TIMGetVersion()
        {
            LogUtils.Log("TIMGetSDKVersion " + Marshal.PtrToStringAnsi(_TIMGetSDKVersion()));
            return TIMResult.TIM_SUCC;
        }

        [MonoPInvokeCallback(typeof(TIMRecvNewMsgCallback))]
        public static void OnReceiveMessage(string msg, System.IntPtr user_data)
        {
            // Empty payloads are dropped; otherwise the raw string is handed on unparsed.
            if (string.IsNullOrEmpty(msg))
            {
                LogUtils.LogError("OnReceiveMessage msg is null");
                return;
            }
            
            if (mMessageAction != null)
            {
                // The field is read when the queued lambda runs on the main thread, not when the
                // message arrived.
                Loom.QueueOnMainThread(() =>
                {
                    mMessageAction.Invoke(msg);
                });
            }
        }
    }
}
