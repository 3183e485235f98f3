/// <summary>
/// Converts stored character strings back to their readable form by subtracting a fixed offset.
/// </summary>
internal static class StringDecoder
{
    //
    // Restores a string stored in shifted form
    //
    internal static string Decode(string value)
    {
        char[] chars = value.ToCharArray( );
        for (int index = chars.Length - 1; index >= 0; index--)
        {
            // Each character is moved down by 5225 code points, so a stored character 5290 becomes
            // 65.
            chars[index] = (char)(chars[index] - 5225);
        }
        // Interning makes repeated decodes of the same text share one string instance.
        return string.Intern(new string(chars));
    }
}
