/// <summary>
/// Contract for native calls: a named function and method with arguments that return a string, plus
/// SetVideo.
/// </summary>
public interface INative
{
    string CallClientFunc(string funName, string methodName, params object[] args);

    void SetVideo();
}
