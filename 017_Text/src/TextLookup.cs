internal static class TextLookup
{
    private const int Offset = 5225;

    /// <summary>
    /// Shifts every character down by Offset and interns the result, so equal inputs give the same
    /// string instance.
    /// </summary>
    internal static string GetText(string encoded)
    {
        char[] chars = encoded.ToCharArray();
        for (int index = chars.Length - 1; index >= 0; index--)
        {
            chars[index] = (char)(chars[index] - Offset);
        }
        return string.Intern(new string(chars));
    }
}
