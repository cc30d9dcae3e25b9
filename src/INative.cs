public interface INative
{
    string CallClientFunc(string funNmae, string methodName, params object[] args);

    void SetVideo();
}
