internal static class LiteralResolver {
    internal static string Decode(string value) {
        char[] chars = value.ToCharArray();
        char[] obfuscated = chars;
        for (int i = chars.Length - 1; i >= 0; i--) {
            obfuscated[i] = (char)(obfuscated[i] - 5225);
        }
        // Interned, so equal decoded strings share one instance.
        return string.Intern(new string(chars));
    }
}
