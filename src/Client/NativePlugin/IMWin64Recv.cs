/*
 * Installs a WH_CALLWNDPROC hook on the calling thread and passes text from WM_COPYDATA-style
 * messages to a registered callback. Init installs the hook only while isHook is false, and UnInit
 * removes it and frees the pinned delegate. For each hooked message, Hook reads a CWPSTRUCT from
 * lParam. When the comparison against WM_COPYDATA matches, it reads a COPYDATASTRUCT from that
 * struct's lparam and hands lpData to the action set by SetMsgRecvAction.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.NativePlugin
{
    public class IMWin64Recv
    {
        int idHook;
        bool isHook;
        GCHandle gc;
        /// <summary>
        /// Field order follows the Win32 CWPSTRUCT that the hook receives, which
        /// Marshal.PtrToStructure relies on.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CWPSTRUCT
        {
            public IntPtr lparam;
            public int wparam;
            public uint message;
            public IntPtr hwnd;   //应用程序进程返回消息发送到的窗口句柄 
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, uint dwThreadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(System.IntPtr hwnd, out int ID);

        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);
        const int WH_CALLWNDPROC = 4;
        private Action<string> mRecvAction;

        /// <summary>
        /// Hook reads this field on every call, so it can be set before or after Init; while it is
        /// null, matching messages are dropped.
        /// </summary>
        public void SetMsgRecvAction(Action<string> msg)
        {
            this.mRecvAction = msg;
        }

        public void Init()
        {
            if (!isHook)
            {
                HookLoad();
            }
        }

        public void UnInit()
        {
            if (isHook)
            {
                HookClosing();
            }
        }

        void HookLoad()
        {
            HookProc hookProc = new HookProc(Hook);
            // With no module handle and the current thread id, the hook only sees messages sent to
            // windows of this thread.
            idHook = SetWindowsHookEx(WH_CALLWNDPROC, hookProc, IntPtr.Zero, (uint)AppDomain.GetCurrentThreadId());
            if (idHook > 0)
            {
                isHook = true;
                // Pins the delegate so the garbage collector cannot reclaim it while user32 still
                // calls through it; HookClosing frees it.
                gc = GCHandle.Alloc(hookProc);
            }
            else
            {
                // On failure the method calls itself again, retrying until SetWindowsHookEx
                // returns a positive id.
                isHook = false;
                UnhookWindowsHookEx(idHook);
                HookLoad();
            }
        }
        void HookClosing()
        {
            if (isHook)
            {
                UnhookWindowsHookEx(idHook);
                gc.Free();
            }
            isHook = false;
        }
        int Hook(int nCode, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                CWPSTRUCT s = (CWPSTRUCT)Marshal.PtrToStructure(lParam, typeof(CWPSTRUCT));
                if ((int)s.hwnd == IMWin64Sender.WM_COPYDATA)
                {
                    COPYDATASTRUCT data = (COPYDATASTRUCT)Marshal.PtrToStructure(s.lparam, typeof(COPYDATASTRUCT));
                    if (this.mRecvAction != null)
                    {
                        this.mRecvAction(data.lpData);
                    }
                }
                return CallNextHookEx(idHook, nCode, wParam, lParam);
            }
            catch (Exception)
            {
                // An exception returns 0 without passing the message on through CallNextHookEx.
                return 0;
            }
        }
    }
}
