internal static class TextTransform
{
    internal static string ShiftChars(string text)
    {
        char[] chars = text.ToCharArray();
        for (int index = chars.Length - 1; index >= 0; index--)
        {
            // Each character moves down by 5225; the result is interned so repeated calls share
            // one string.
            chars[index] = (char)(chars[index] - 5225);
        }
        return string.Intern(new string(chars));
    }
}
