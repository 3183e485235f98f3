internal static class StringDecryptor
{
    /// <summary>
    /// Shifts every character down by 5225 code units. For example, a char of 5300 becomes 75. An
    /// empty input returns an empty string.
    /// </summary>
    internal static string Decrypt(string text)
    {
        char[] chars = text.ToCharArray();
        for (int i = chars.Length - 1; i >= 0; i--)
        {
            // The subtraction wraps as a 16-bit char, so inputs below 5225 become high code units
            // instead of throwing.
            chars[i] = (char)(chars[i] - 5225);
        }
        // Interning makes repeated calls with the same input return one shared instance.
        return string.Intern(new string(chars));
    }
}
