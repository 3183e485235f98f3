/// <summary>
/// Provides a shared two-element array of names, decoded once at type initialization.
/// </summary>
public class StringTable
{
    public static readonly string[] LookupNames =
        {StringDecoder.Decode("ᓥ"), StringDecoder.Decode("ᒣ")};
}
