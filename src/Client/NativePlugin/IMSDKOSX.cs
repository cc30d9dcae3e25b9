/*
 * P/Invoke binding to the imsdk native library. The constructor registers static delegates for new
 * messages and for being kicked offline. TimInit sends a JSON config before initialising, and
 * TimLogin stores a completion action that the login callback runs. Callbacks and the state they
 * read are static, so all instances share them. The log, received-message and login callbacks move
 * their work to the main thread through Loom, while the common, send, kick-off and logout
 * callbacks log directly inside the callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AOT;
using LitJson;
using UnityEngine;

namespace Client.NativePlugin
{
    public class IMSDKOSX : IMInterface
    {
        /// <summary>
        /// Every import below binds to this library name; each status result is an int that callers
        /// cast to TIMResult.
        /// </summary>
        const string mLibName = "imsdk";

        /// <summary>
        /// Static so the static native callbacks can reach it; SetMessageCallback overwrites it and
        /// OnReceiveMessage reads it.
        /// </summary>
        private static Action<string> mMessageAction;
        private static string mUserid;
        private static string mUsersig;

        /// <summary>
        /// Login completion action; a later TimLogin replaces it, and OnLoginCallback runs it only
        /// when the code is 0.
        /// </summary>
        private static Action mComplete;
        // Kept for the native library, which calls them after the constructor returns.
        private static TIMRecvNewMsgCallback mRecvCallback = OnReceiveMessage;
        private static TIMKickedOfflineCallback mKickedOfflineCallback = OnKickOff;
        
        [DllImport(mLibName, EntryPoint = "TIMInit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TIMInit(int appId, string sdkConfig);
        
        [DllImport(mLibName, EntryPoint = "TIMUninit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TIMUninit();

        /// <summary>
        /// Returns a pointer to a native string, which TIMGetVersion reads with PtrToStringAnsi.
        /// </summary>
        [DllImport(mLibName, EntryPoint = "TIMGetSDKVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr TIMGetSDKVersion();
        
        [DllImport(mLibName, EntryPoint = "TIMLogin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TIMLogin(string userId, string userSig, TIMCommCallback cb, IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "TIMLogout", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TIMLogout(TIMCommCallback cb, IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "TIMSetConfig", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TIMSetConfig(string jsonConfig, TIMCommCallback cb, System.IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "TIMMsgSendNewMsg", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TIMMsgSendNewMsg(string convId, int convType, string jsonParam, TIMCommCallback cb, System.IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "TIMAddRecvNewMsgCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void TIMAddRecvNewMsgCallback(TIMRecvNewMsgCallback cb, System.IntPtr userData);
        
        [DllImport(mLibName, EntryPoint = "TIMRemoveRecvNewMsgCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void TIMRemoveRecvNewMsgCallback(TIMRecvNewMsgCallback cb);
		
        [DllImport(mLibName, EntryPoint = "TIMSetKickedOfflineCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void TIMSetKickedOfflineCallback(TIMKickedOfflineCallback cb, System.IntPtr userData);
		
        [DllImport(mLibName, EntryPoint = "TIMSetLogCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void TIMSetLogCallback(TIMLogCallback cb, System.IntPtr userData);
		
        /// <summary>
        /// Registration happens at construction, before TimInit, with the stored static delegates
        /// and no user data.
        /// </summary>
        public IMSDKOSX()
        {
            TIMAddRecvNewMsgCallback(mRecvCallback, IntPtr.Zero);
            TIMSetKickedOfflineCallback(mKickedOfflineCallback, IntPtr.Zero);
        }
        
        public override TIMResult TimInit(int appId, string sdkConfig)
        {
            // Config sent through TIMSetConfig: log level 0, console output off, and a nested user
            // config with read receipts off.
            JsonData logConfigjson = new JsonData();
            logConfigjson["set_config_log_level"] = 0;
            logConfigjson["set_config_is_log_output_console"] = false;
            
            JsonData userConfig = new JsonData();
            userConfig["user_config_is_read_receipt"] = false;
            logConfigjson["set_config_user_config"] = userConfig;
            
            // A failing config call returns its code before TIMInit is attempted; OnCommonCallback
            // only logs the asynchronous outcome.
            TIMResult result = (TIMResult)IMSDKOSX.TIMSetConfig(logConfigjson.ToJson(), OnCommonCallback, IntPtr.Zero);
            if (result != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("TIMSetConfig Failed Code is {0}", result.ToString()));
                return result;
            }
            
            // sdkConfig is passed unchanged as the init string.
            result = (TIMResult)IMSDKOSX.TIMInit(appId, sdkConfig);
            if (result != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("TimInit Init Failed Code is {0}", result.ToString()));
            }

            return result;
        }
        
        public override TIMResult TimLogin(string userId, string userSig, Action action)
        {
            // Stored before the request so the callback, which fires after TIMLogin returns, finds
            // it.
            mComplete = action;
            LogUtils.Log("userId : " + userId);
            // Only whether a signature exists is logged, masked as "***".
            LogUtils.Log("userSig  :" + (string.IsNullOrEmpty(userSig) ? string.Empty : "***"));
            mUserid = userId;
            mUsersig = userSig;
            // A failed login request is logged, and its code is returned.
            TIMResult result = (TIMResult)TIMLogin(userId, userSig, OnLoginCallback, IntPtr.Zero);
            if(result != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("TimLogin Failed Code is {0}", result));
            }

            return result;
        }
        
        public override TIMResult TimLogout()
        {
            // The request's code is logged, but TIM_SUCC is returned either way; the outcome
            // arrives in OnLogoutCallback.
            TIMResult result = (TIMResult)TIMLogout(OnLogoutCallback, IntPtr.Zero);
            if(result != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("TimLogout Failed Code is {0}", result));
            }
            return TIMResult.TIM_SUCC;
        }

        public override TIMResult TimUnInit()
        {
            // The native status is discarded.
            TIMUninit();
            return TIMResult.TIM_SUCC;
        }

        public override TIMResult SendMessage(string convId, TIMConvType convType, string jsonParam)
        {
            // Wraps jsonParam as the data of a single custom element. For example, convId "g1" and
            // jsonParam "{}" give a message with message_conv_id "g1" and one element whose
            // custom_elem_data is the string "{}".
            JsonData msgElem = new JsonData();
            msgElem["elem_type"] = (int)TIMElemType.kTIMElem_Custom;
            msgElem["custom_elem_data"] = jsonParam;

            JsonData msgJson = new JsonData();
            msgJson["message_conv_id"] = convId;
            msgJson["message_conv_type"] = (int)convType;
            msgJson["message_elem_array"] = new JsonData();
            msgJson["message_elem_array"].Add(msgElem);
            
            // convId and type travel both inside the JSON and as arguments. An immediate nonzero
            // code is logged and returned, while the delivery result comes later through
            // OnSendMsgCallback.
            TIMResult ret = (TIMResult)TIMMsgSendNewMsg(convId, (int)convType, msgJson.ToJson(), OnSendMsgCallback, IntPtr.Zero);
            if(ret != TIMResult.TIM_SUCC)
            {
                LogUtils.LogError(string.Format("SendMessage Failed Code is {0}", ret));
            }

            return ret;
        }
        
        /// <summary>
        /// Treats the epoch as UTC and converts it to local time, so for a local DateTime the
        /// difference is milliseconds since the Unix epoch; for example, one second after that
        /// local epoch gives 1000.
        /// </summary>
        private ulong ConvertDateTimeToUTC(DateTime time)
        {
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return (ulong)(time - dt).TotalMilliseconds;
        }
        
        public override void SetMessageCallback(Action<string> message)
        {
            mMessageAction = message;
        }
        
        public override TIMResult TIMGetVersion()
        {
            LogUtils.Log("TIMGetSDKVersion " + Marshal.PtrToStringAnsi(TIMGetSDKVersion()));
            return TIMResult.TIM_SUCC;
        }

        /// <summary>
        /// The attribute lets AOT builds expose this static method to native code; each callback
        /// below carries it for its delegate type.
        /// </summary>
        [MonoPInvokeCallback(typeof(TIMCommCallback))]
        public static void OnCommonCallback(int code, string desc, string jsonParams, IntPtr userData)
        {
            LogUtils.Log("OnCommonCallback + " + code + "\ndesc" + desc + "\njson" + jsonParams);
        }
        
        [MonoPInvokeCallback(typeof(TIMCommCallback))]
        public static void OnSendMsgCallback(int code, string desc, string jsonParams, IntPtr userData)
        {
            // Code 0 means success; only failures are logged.
            if (code != 0)
            {
                LogUtils.LogError(string.Format("SendMsg code:{0} desc:{1}", code, desc));
            }
        }
        
        [MonoPInvokeCallback(typeof(TIMLogCallback))]
        public static void OnLog(int level, string log, IntPtr user_data)
        {
            // The level is cast here and the severity is chosen on the main thread. Verbose, debug
            // and info become normal logs and warn becomes a warning; error, assert and any
            // unknown level become errors.
            TIMLogLevel loglv = (TIMLogLevel)level;
            
            Loom.QueueOnMainThread(() =>
            {
                switch(loglv)
                {
                    case TIMLogLevel.kTIMLog_Verbose:
                    case TIMLogLevel.kTIMLog_Debug:
                    case TIMLogLevel.kTIMLog_Info:
                        LogUtils.Log(StringUtils.LinkText(new string[] { "OnTimLog:", log }));
                        break;
                    case TIMLogLevel.kTIMLog_Warn:
                        LogUtils.LogWarning(StringUtils.LinkText(new string[] { "OnTimLog:", log }));
                        break;
                    case TIMLogLevel.kTIMLog_Error:
                    case TIMLogLevel.kTIMLog_Assert:
                        LogUtils.LogError(StringUtils.LinkText(new string[] { "OnTimLog:", log }));
                        break;
                    default:
                        LogUtils.LogError(StringUtils.LinkText(new string[] { "OnTimLog:", log }));
                        break;
                }
            });
        }

        [MonoPInvokeCallback(typeof(TIMKickedOfflineCallback))]
        public static void OnKickOff(System.IntPtr user_data)
        {
            // Only logs; no state is changed and no reconnect is attempted.
            LogUtils.LogError("TIM OnKickOff !!");
        }

        [MonoPInvokeCallback(typeof(TIMRecvNewMsgCallback))]
        public static void OnReceiveMessage(string msg, IntPtr user_data)
        {
            // Null or empty payloads are logged and dropped before any parsing.
            if (string.IsNullOrEmpty(msg))
            {
                LogUtils.LogError("OnReceiveMessage msg is null");
                return;
            }
            
            // With no registered action, the payload is neither parsed nor logged.
            if (mMessageAction != null)
            {
                // Parsed on the callback's thread; the payload is treated as an array of messages,
                // each holding a message_elem_array.
                JsonData json = JsonMapper.ToObject(msg);
                if(json == null)
                {
                    LogUtils.LogError("TimOnReceiveMessage error msg is null");
                    return;
                }

                Loom.QueueOnMainThread(() =>
                {
                    LogUtils.Log(msg);
                    // Each custom element with non-empty custom_elem_data in each message is
                    // delivered separately; other elements are skipped.
                    for (int i = 0; i < json.Count; i++)
                    {
                        JsonData nestedArray = json[i]["message_elem_array"];
                        
                        for (int j = 0; j < nestedArray.Count; j++)
                        {
                            JsonData nestObj = nestedArray[j];
                            
                            if (!nestObj.Keys.Contains("custom_elem_data"))
                            {
                                continue;
                            }

                            if (nestObj["custom_elem_data"] == null)
                            {
                                continue;
                            }

                            string message = (string)nestObj["custom_elem_data"];
                            
                            if (string.IsNullOrEmpty(message))
                            {
                                continue;
                            }

                            // Cuts everything after the last '}', so "{\"a\":1}xx" becomes
                            // "{\"a\":1}". With no '}', index is -1, Remove(0, Length) leaves an
                            // empty string, and that empty string is still delivered.
                            int index = message.LastIndexOf('}');
                            message = message.Remove(index + 1, message.Length - 1 - index);
                            
                            mMessageAction.Invoke(message);
                        }
                    }
                });
            }
        }

        [MonoPInvokeCallback(typeof(TIMCommCallback))]
        public static void OnLoginCallback(int code, string desc,string jsonparams, IntPtr userData)
        {
            // The whole result is handled on the main thread, so mComplete runs there; a nonzero
            // code is logged and skips it.
            Loom.QueueOnMainThread(() =>
            {
                LogUtils.Log("OnLoginCallback + " + code);

                if (code != 0)
                {
                    LogUtils.LogError(string.Format("TimLogin Failed Code is {0}", code));
                    return;
                }
                
                if (mComplete != null)
                {
                    mComplete.Invoke();
                }
            });
        }

        [MonoPInvokeCallback(typeof(TIMCommCallback))]
        public static void OnLogoutCallback(int code, string desc, string jsonparams, IntPtr userData)
        {
            LogUtils.Log("OnLogoutCallback + " + code);
            if(code != 0)
            {
                LogUtils.LogError(string.Format("TimLogout Failed Code is {0}", code));
                return;
            }
        }
    }
}
