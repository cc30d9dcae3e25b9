/// <summary>
/// Lazily created singleton that returns a fixed method name, "AIStudent", which nothing in the
/// class changes.
/// </summary>
public class MethodManager
{
    static MethodManager mMethodManager;
    public static MethodManager Singleton
    {
        get
        {
            if (mMethodManager == null)
            {
                mMethodManager = new MethodManager();
            }
            return mMethodManager;
        }
    }

    string mMethodName = "AIStudent";

    public string GetMethodName()
    {
        return mMethodName;
    }
}
