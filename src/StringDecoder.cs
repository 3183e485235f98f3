/// <summary>
/// Shifts every character down by a fixed amount and returns the interned string.
/// </summary>
internal static class StringDecoder {
    internal static string Decode(string value) {
        char[] chars = value.ToCharArray();
        char[] buffer = chars;
        int index = chars.Length;
        while (index > 0) {
            // Edits the copied array in place, from the last character back.
            buffer[--index] = (char)(buffer[index] - 5225);
            chars = buffer;
        }
        return string.Intern(new string(chars));
    }
}
