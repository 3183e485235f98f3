/// <summary>
/// The name the dialogs call the hidden-string decoder by; it hands on to StringDecoder.
/// </summary>
internal static partial class ResourceStrings
{
    internal static string a(string text)
    {
        return StringDecoder.Decode(text);
    }
}
