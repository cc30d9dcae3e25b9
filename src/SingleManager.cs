/// <summary>
/// Lazily created singleton that owns one SocketClient, built with the manager, and returns that
/// same instance on every call.
/// </summary>
public class SingleManager
{
    static SingleManager mSingleManager;
    public static SingleManager Singleton
    {
        get
        {
            if (mSingleManager == null)
            {
                mSingleManager = new SingleManager();
            }
            return mSingleManager;
        }
    }

    SocketClient mSocketClient = new SocketClient();

    public SocketClient GetSocketClient()
    {
        return mSocketClient;
    }
}
