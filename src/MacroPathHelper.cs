/// <summary>
/// The full path of a macro file as GetMacroByPath compares it: "root\folder\name.macro" with
/// backslashes, between the same delimiters GetMacroByPath puts around its argument.
/// </summary>
public static class MacroPathHelper
{
    public static string GetFullMacroPath(string rootUrl, string folder, string name)
    {
        string path = rootUrl.Replace('/', '\\').TrimEnd('\\') + "\\";
        if (folder.Length > 0)
        {
            path += folder.Replace('/', '\\').Trim('\\') + "\\";
        }
        return StringDecoder.Decode("ᒋ") + path + name + ".macro" + StringDecoder.Decode("ᒋ");
    }
}
