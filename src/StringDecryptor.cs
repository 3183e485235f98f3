/// <summary>
/// Restores the text of encoded string literals
/// </summary>
internal static class StringDecryptor
{
    /// <summary>
    /// Shifts every character of the encoded text back
    /// </summary>
    internal static string Decrypt(string encoded)
    {
        char[] chars = encoded.ToCharArray();
        // Every character is shifted down by the same amount, so the order of iteration does not
        // change the result.
        for (int index = chars.Length - 1; index >= 0; index--)
        {
            chars[index] = (char)(chars[index] - 5225);
        }
        // Interning makes repeated decodes of the same literal return one shared instance.
        return string.Intern(new string(chars));
    }
}
