/*
 * Unity component that fronts the chat backend and forwards each call to it. On first use it picks
 * IMSDKWin32 in a 32-bit process and IMSDKWindows otherwise. The bInit flag makes TimInit run once
 * and lets TimUnInit and OnDestroy skip uninit when init never ran. Return codes from the backend
 * are not passed on to callers.
 */
using System;
using UnityEngine;
using Client.NativePlugin;
using AOT;

namespace Client.NativePlugin
{
    public class IMSDK : MonoBehaviour
    {
        bool bInit = false;

        IMInterface native;

        /// <summary>
        /// Created on first access, so whichever method is called first also runs the backend
        /// constructor, which registers native callbacks or starts a helper process.
        /// </summary>
        IMInterface imsdk
        {
            get
            {
                if (native == null)
                {
                    // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one.
                    if (IntPtr.Size == 4)
                    {
                        native = new IMSDKWin32();
                    }
                    else
                    {
                        native = new IMSDKWindows();
                    }
                }
                
                return native;
            }
        }
        
        public void SetMessageCallback(Action<string> action)
        {
            imsdk.SetMessageCallback(action);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void SendMessage(string convId, string jsonParam, TIMConvType convType = TIMConvType.kTIMConv_Group)
        {
            imsdk.SendMessage(convId, convType, jsonParam);
        }

        public void TimInit(int appId, string sdkConfig)
        {
            if (bInit)
            {
                return;
            }
            
            imsdk.TimInit(appId, sdkConfig);

            // Set whether or not the backend reported success, because the returned code is not
            // checked.
            bInit = true;
        }

        public void TimUnInit()
        {
            if (bInit)
            {
                imsdk.TimUnInit();
            }
            
            // Cleared even when nothing was initialised, so a later TimInit runs again.
            bInit = false;
        }

        public void TimLogin(string userId, string userSig, Action action)
        {
            imsdk.TimLogin(userId, userSig, action);
        }

        public void TimLogOut()
        {
            imsdk.TimLogout();
        }

        public void TIMGetSDKVersion()
        {
            imsdk.TIMGetVersion();
        }
        
        public void TIMRemoveMsgCallback()
        {
            imsdk.TIMRemoveMsgCallback();
        }
        
        public void OnTimCustomMsg(string message)
        {
            imsdk.OnMessage(message);
        }
        
        void OnDestroy()
        {
            if (bInit)
            {
                imsdk.TimUnInit();
            }

            bInit = false;
        }

        void OnApplicationQuit()
        {
            if (bInit && native != null)
            {
                imsdk.TimUnInit();
            }
        }
    }
}
