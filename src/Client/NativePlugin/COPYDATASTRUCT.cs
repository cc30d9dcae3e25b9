/*
 * Sequential layout of the Win32 COPYDATASTRUCT, with lpData marshalled as a pointer to an ANSI
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace Client.NativePlugin
{
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
