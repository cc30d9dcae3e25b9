/*
 * Holds one process-wide message callback. ClientCallBack logs each JSON message and forwards it
 * to the callback set last, or only logs it when none is set.
 */
using System;

public class ClientMessageDisPatcher
{
    static ClientMessageDisPatcher mDisPatcher;
    /// <summary>
    /// Created lazily on first access, with no locking.
    /// </summary>
    public static ClientMessageDisPatcher Singleton
    {
        get
        {
            if (mDisPatcher == null)
            {
                mDisPatcher = new ClientMessageDisPatcher();
            }
            return mDisPatcher;
        }
    }

    Action<string> mMessageCallback;

    /// <summary>
    /// Replaces any earlier callback, and null turns forwarding off.
    /// </summary>
    public void SetMessageCallback(Action<string> action)
    {
        mMessageCallback = action;
    }

    public void ClientCallBack(string json)
    {
        LogUtils.Log("ClientCallBack: " + json);
        if (mMessageCallback != null)
        {
            mMessageCallback(json);
        }
    }
}
