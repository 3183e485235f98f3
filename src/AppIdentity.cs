/// <summary>
/// Supplies the channel name by decoding a fixed string on every read.
/// </summary>
public class AppIdentity
{
    public static string Channel
    {
        get { return StringDecoder.Decode("ᒚᒗᒛ"); }
    }
}
