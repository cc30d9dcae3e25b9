/*
 * Provides a MonoBehaviour base for device queries whose defaults need no native plugin: name,
 * identifier and memory come from Unity's SystemInfo, the channel reads Android, both permission
 * checks return 0 and mobile-only actions just write a log line. Platform subclasses such as
 * DeviceWindows override single methods and keep the rest.
 */
using UnityEngine;

namespace Client.NativePlugin
{
    public class Device : MonoBehaviour
    {

        public virtual string GetURLConnection()
        {
            LogUtils.Log("mobile only");
            return string.Empty;
        }

        public virtual string GetChannel()
        {
            return "Android";
        }

        public virtual string GetDeviceName()
        {
            return SystemInfo.deviceName;
        }

        public virtual string GetIdentifier()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        /// <summary>
        /// SystemInfo.systemMemorySize is in megabytes; its number is passed with the unit text to
        /// StringUtils.LinkText.
        /// </summary>
        public virtual string GetTotalMemory()
        {
            return StringUtils.LinkText(SystemInfo.systemMemorySize.ToString(), "MB");
        }

        public virtual void OpenAppStore(string url)
        {
            LogUtils.Log("ios only!");
        }

        /// <summary>
        /// The action is never invoked here, so a caller waiting on it gets no reply from this base
        /// class.
        /// </summary>
        public virtual void GetMute(System.Action<string> action)
        {
            LogUtils.Log("Mobile Only");
        }

        /// <summary>
        /// Both permission checks return 0 without asking the system.
        /// </summary>
        public virtual int GetCamAuth()
        {
            return 0;
        }

        public virtual int GetMicAuth()
        {
            return 0;
        }
        /// <summary>
        /// Always reports false in this base class.
        /// </summary>
        public virtual bool HasInstallWechat()
        {
            LogUtils.Log("mobole onley");
            return false;
        }
        public virtual void TelPhone(string phoneNumber)
        {
            LogUtils.Log("mobole onley");
        }

        public virtual void SystemMute(string code)
        {
            LogUtils.Log("iOS Only");
        }

        public virtual void OpenSystemSetting()
        {
            LogUtils.Log("iOS Only");
        }
    }
}
