/*
 * Turns an exception and its direct inner exception into one message string. From each message it
 * replaces fixed decoded substrings with a shorter decoded fragment. Only one level of
 * InnerException is read, so deeper nesting is left out. The full and brief variants differ only
 * in how many substrings they replace: four versus two.
 */
using System;

public class ExceptionMessageFormatter
{
    /// <summary>
    /// Replacements run in sequence on the outer message. They then run on the inner message after
    /// a decoded prefix has been added, and the two results are concatenated. Without an inner
    /// exception, the cleaned outer message is returned alone; a null ec throws on the first
    /// access.
    /// </summary>
    public static string FormatExceptionMessage(Exception ec)
    {
        string strMessage = ec.Message;
        strMessage = strMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓝᓙᒗᒯᓝᓙᒯᓒᓕᓎᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
        strMessage = strMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓝᓙᒗᒯᓝᓙᒯᓘᓕᓍᓎᓛᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
        strMessage = strMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓒᓕᓎᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
        strMessage = strMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓘᓕᓍᓎᓛᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
        if (ec.InnerException != null)
        {
            // The prefix is added before the replacements, so they act on the prefixed text rather
            // than on the bare inner message.
            string strInnerMessage = StringDecoder.Decode("ᒉᒣᒣᒉ") + ec.InnerException.Message;
            strInnerMessage = strInnerMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓝᓙᒗᒯᓝᓙᒯᓒᓕᓎᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
            strInnerMessage = strInnerMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓝᓙᒗᒯᓝᓙᒯᓘᓕᓍᓎᓛᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
            strInnerMessage = strInnerMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓒᓕᓎᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
            strInnerMessage = strInnerMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓘᓕᓍᓎᓛᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
            return (strMessage + strInnerMessage);
        }
        return strMessage;
    }

    /// <summary>
    /// Applies only the last two of the four replacements used by FormatExceptionMessage, to both
    /// the outer and the inner message.
    /// </summary>
    public static string FormatExceptionMessageBrief(Exception ec)
    {
        string strMessage = ec.Message;
        strMessage = strMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓒᓕᓎᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
        strMessage = strMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓘᓕᓍᓎᓛᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
        if (ec.InnerException != null)
        {
            string strInnerMessage = StringDecoder.Decode("ᒉᒣᒣᒉ") + ec.InnerException.Message;
            strInnerMessage = strInnerMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓒᓕᓎᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
            strInnerMessage = strInnerMessage.Replace(StringDecoder.Decode("ᒗᑶᑳᒽᓢᓙᓎᒣᒉᓁᓌᓎᓎᓍᒗᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᒗᒭᓒᓜᓔᒯᓘᓕᓍᓎᓛᑶᑳᒯᓞᓕᓕᒷᓊᓖᓎᒣᒉ"), StringDecoder.Decode("ᒣᒉ"));
            return (strMessage + strInnerMessage);
        }
        return strMessage;
    }
}
