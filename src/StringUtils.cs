/// <summary>
/// Joins any number of strings with no separator, using string.Concat.
/// </summary>
public static class StringUtils
{
    public static string LinkText(params string[] texts)
    {
        return string.Concat(texts);
    }
}
