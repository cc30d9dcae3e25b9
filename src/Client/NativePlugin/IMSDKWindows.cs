/*
 * Runs the chat SDK in a separate helper process, ImsdkClientForm.exe under StreamingAssets,
 * instead of in-process. Requests are JSON objects with a funcName field, passed to IMWin64Sender.
 * Replies come through IMWin64Recv, either as the bare string OnLoginSuccess or as JSON carrying
 * funName and result. Request methods return TIM_SUCC at once because outcomes arrive later, and
 * login completion and received messages are dispatched on the main thread via Loom.
 */
using System;
using System.Diagnostics;
using AOT;
using LitJson;
using QFramework;
using UnityEngine;

namespace Client.NativePlugin
{
    public class IMSDKWindows : IMInterface
    {
        IMWin64Sender mSender;
        IMWin64Recv mRecv;

        Action<string> msgAction;
        Action loginComplete;
        
        /// <summary>
        /// The helper is launched before the sender and receiver exist; the receiver's Init is
        /// called later, in TimInit.
        /// </summary>
        public IMSDKWindows()
        {
            RunProcess();

            mSender = new IMWin64Sender();
            mRecv = new IMWin64Recv();
            mRecv.SetMsgRecvAction(OnReceiveMessage);
        }

        /// <summary>
        /// Kills every running process with this exact name, not only one started here. An
        /// InvalidOperationException from any process is logged and the loop continues, while other
        /// exceptions propagate.
        /// </summary>
        void KillProcess(string processName)
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process item in processes)
            {
                try
                {
                    if (item.ProcessName == processName && !item.HasExited)
                    {
                        item.Kill();
                    }
                }
                catch (System.InvalidOperationException e)
                {
                    LogUtils.LogException(e);
                }
            }
        }
        
        /// <summary>
        /// Starts the helper hidden, with no window or error dialog. Disposing the Process object
        /// does not stop the started process, which is later found by name.
        /// </summary>
        public void RunProcess()
        {
            Process p = new Process();
            
            p.StartInfo.FileName = PathUtils.CombinePath(PathUtils.StreamingAssetsWWWPath,
                MethodManager.Singleton.GetMethodName(), "IMSDK", "ImsdkClientForm.exe");

            p.StartInfo.ErrorDialog = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.Dispose();
        }
        
        public override TIMResult TimInit(int appId, string sdkConfig)
        {
            mRecv.Init();

            // A window titled ImsdkClientForm is taken as a sign that the helper is running. If
            // none is found, the helper is started again and the init request is sent after a
            // 1.5-second LeanTween delay, giving it time to open.
            if (IMWin64Sender.FindWindow(null, "ImsdkClientForm").ToInt32() <= 0)
            {
                RunProcess();

                LeanTween.delayedCall(1.5f, () =>
                {
                    JsonData data = new JsonData();
                    data["funcName"] = "TimInit";
                    data["appId"] = appId;
                    data["sdkConfig"] = sdkConfig;
                    mSender.SendMesage(data.ToJson());
                });
                
            }
            else
            {
                JsonData data = new JsonData();
                data["funcName"] = "TimInit";
                data["appId"] = appId;
                data["sdkConfig"] = sdkConfig;
                mSender.SendMesage(data.ToJson());
            }
           
            // Success is returned even when the request is only scheduled.
            return TIMResult.TIM_SUCC;
        }

        public override TIMResult TimUnInit()
        {
            // Stops the receiver first, then kills each ImsdkClientForm process by name.
            mRecv.UnInit();
            
            KillProcess("ImsdkClientForm");
            
            return TIMResult.TIM_SUCC;
        }
        
        public override TIMResult TimLogin(string userId, string userSig, Action action)
        {
            // Invoked on the main thread when OnLoginSuccess arrives; a later call replaces it.
            loginComplete = action;
            
            JsonData data = new JsonData();
            data["funcName"] = "TimLogin";
            data["userId"] = userId;
            data["userSig"] = userSig;
            mSender.SendMesage(data.ToJson());
            return TIMResult.TIM_SUCC;
        }
        
        public override TIMResult TimLogout()
        {
            JsonData data = new JsonData();
            data["funcName"] = "TimLogout";
            mSender.SendMesage(data.ToJson());
            return TIMResult.TIM_SUCC;
        }

        void OnReceiveMessage(string msg)
        {
            // The login reply is a bare string, checked before parsing because it is not JSON.
            if (msg == "OnLoginSuccess")
            {
                Loom.QueueOnMainThread(() =>
                {
                    loginComplete.Invoke();
                });

                return;
            }

            JsonData json = JsonMapper.ToObject(msg);
            // Replies use the key funName, while requests use funcName.
            var funName = json["funName"].ToString();
            
            switch (funName)
            {
                case "TIMInit":
                case "TIMUninit":
                case "TIMLogin":
                case "TIMLogout":
                case "TIMMsgSendNewMsg":
                case "TIMGetSDKVersion":
                    // Replies to requests are only logged as their result JSON.
                    LogUtils.Log(json["result"].ToString());
                    break;
                
                case "OnRecvTimMsg":
                    
                    if (msgAction != null)
                    {
                        // result is an array in which each entry's data object is reserialised and
                        // delivered separately; [{"data":{"a":1}}] delivers {"a":1}.
                        var data = json["result"];
                        
                        Loom.QueueOnMainThread(() =>
                        {
                            for (int i = 0; i < data.Count; i++)
                            {
                               msgAction.Invoke(data[i]["data"].ToJson());
                            }
                        });
                    }
                    break;
                
                default:
                    break;
            }
        }

        public override TIMResult SendMessage(string convId, TIMConvType convType, string jsonParam)
        {
            // jsonParam is sent as a string field alongside the conversation ID and the integer
            // conversation type.
            JsonData data = new JsonData();
            data["funcName"] = "SendMessage";
            data["convId"] = convId;
            data["convType"] = (int)convType;
            data["jsonParam"] = jsonParam;
            mSender.SendMesage(data.ToJson());
            return TIMResult.TIM_SUCC;
        }

        public override void SetMessageCallback(Action<string> message)
        {
            msgAction = message;
        }

        public override TIMResult TIMGetVersion()
        {
            JsonData data = new JsonData();
            // The version reply arrives as TIMGetSDKVersion and is only logged by
            // OnReceiveMessage.
            data["funcName"] = "TIMGetVersion";
            mSender.SendMesage(data.ToJson());
            
            return TIMResult.TIM_SUCC;
        }
    }
}
