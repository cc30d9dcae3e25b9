/*
 * Sends a string as a WM_COPYDATA message to the window titled ImsdkClientForm. SendMesage looks
 * that window up on every call and blocks in SendMessage until the receiver handles the message.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Client.NativePlugin
{
    public class IMWin64Sender
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, Int32 wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string strClassName, string strWindowName);

        IntPtr hWndPalaz;

        const ushort IPC_VER = 0x0001;

        const int IDT_ASYNCHRONISM = 513;

        internal const uint WM_COPYDATA = 0x004A;
        const ushort IPC_CMD_GF_SOCKET = 1;
        const ushort IPC_SUB_GF_SOCKET_SEND	=	1;
        const int IPC_SUB_GF_CLIENT_READY = 1;
        const int IPC_CMD_GF_CONTROL = 2;

        // 发送消息
        public void SendMesage(string message)
        {
            hWndPalaz = FindWindow(null, "ImsdkClientForm");
            IntPtr handle;
            using (Process current = Process.GetCurrentProcess())
            {
                // The handle is read before the Process is disposed and then travels as the
                // message's wParam.
                handle = current.Handle;
            }

            COPYDATASTRUCT info = new COPYDATASTRUCT();
            // The byte count in the default encoding plus one for a terminating zero; for example
            // "abc" gives 3 + 1 = 4.
            info.cbData = Encoding.Default.GetBytes(message).Length + 1;
            info.lpData = message;
            SendMessage(hWndPalaz, WM_COPYDATA,(int)handle , ref info);
        }
    }
}
