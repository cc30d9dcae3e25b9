/*
 * Defines the contract each chat backend implements. Sending a custom message, registering the
 * receive callback and reading the SDK version must be supplied by each subclass. Login, logout,
 * init and uninit default to doing nothing and returning TIM_SUCC, and so do message delivery and
 * callback removal.
 */
using System;
using UnityEngine;
using LitJson;
using System.Diagnostics.Contracts;

namespace Client.NativePlugin
{
    public abstract class IMInterface
    {
        public abstract TIMResult SendMessage(string convId, TIMConvType convType, string jsonParam);
        public abstract void SetMessageCallback(Action<string> message);
        public abstract TIMResult TIMGetVersion();

        public virtual TIMResult TimLogin(string userId, string userSig, Action action)
        {
            return TIMResult.TIM_SUCC;
        }
        
        public virtual TIMResult TimLogout()
        {
            return TIMResult.TIM_SUCC;
        }
        
        public virtual TIMResult TimInit(int appId, string sdkConfig)
        {
            return TIMResult.TIM_SUCC;
        }

        public virtual TIMResult TimUnInit()
        {
            return TIMResult.TIM_SUCC;
        }

        /// <summary>
        /// IMSDK.OnTimCustomMsg forwards here, so a subclass that keeps this empty body ignores the
        /// message.
        /// </summary>
        public virtual void OnMessage(string msg)
        {
            
        }

        public virtual void TIMRemoveMsgCallback()
        {
            
        }
    }
}
