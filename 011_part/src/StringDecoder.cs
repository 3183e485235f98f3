internal static class StringDecoder
{
    internal static string Decode(string encoded)
    {
        char[] chars = encoded.ToCharArray();

        for (int i = chars.Length - 1; i >= 0; i--)
        {
            // Every character is shifted down by the constant 5225. The loop direction does not
            // affect the result.
            chars[i] = (char)(chars[i] - 5225);
        }

        // The result is interned, so the same input always yields the same string reference.
        return string.Intern(new string(chars));
    }
}
