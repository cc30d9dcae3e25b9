// Stand-in for the IM SDK's C# declarations (values agreed with stubs/native/imsdk.c, timwarpper.c, ImsdkClientForm.c).
using System;
using System.Runtime.InteropServices;

namespace Client.NativePlugin
{
    public enum TIMResult
    {
        TIM_SUCC = 0,
        TIM_ERR_SDKUNINIT = -1,
        TIM_ERR_NOTLOGIN = -2,
        TIM_ERR_JSON = -3,
        TIM_ERR_PARAM = -4,
        TIM_ERR_CONV = -5,
    }

    /// <summary>
    /// Only the group kind is declared in this stub; the SDK's enum also has one-to-one and system
    /// conversations.
    /// </summary>
    public enum TIMConvType
    {
        kTIMConv_Group = 2,
    }

    public enum TIMElemType
    {
        kTIMElem_Custom = 3,
    }

    public enum TIMLogLevel
    {
        kTIMLog_Verbose = 2,
        kTIMLog_Debug = 3,
        kTIMLog_Info = 4,
        kTIMLog_Warn = 5,
        kTIMLog_Error = 6,
        kTIMLog_Assert = 7,
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void TIMCommCallback(int code, string desc, string json_params, IntPtr user_data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void TIMRecvNewMsgCallback(string json_msg_array, IntPtr user_data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void TIMKickedOfflineCallback(IntPtr user_data);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void TIMLogCallback(int level, string log, IntPtr user_data);
}
