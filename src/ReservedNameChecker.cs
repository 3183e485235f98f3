/*
 * Tells whether a name matches an entry in a fixed list of decoded reserved names. string.Equals
 * compares ordinally and case-sensitively, so a name differing in case or surrounding whitespace
 * does not match. The list holds twelve bare names and the same twelve again wrapped in the marker
 * character that QuotedTextValidator uses.
 */
using System;

public static class ReservedNameChecker
{
    /// <summary>
    /// Checks run one at a time and return true on the first match; a null name throws on the first
    /// Equals call.
    /// </summary>
    public static bool IsReservedName(string name)
    {
        if (name.Equals(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒷᓊᓖᓎ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒯᓘᓕᓍᓎᓛ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒻᓎᓙᓘᓜᓒᓝᓘᓛᓢᒾᓛᓕ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒵᓊᓜᓝᒮᓛᓛᓘᓛ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓝᒭᓊᓝᓎᒽᓒᓖᓎ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒶᓊᓌᓛᓘᒵᓘᓐᒯᓘᓕᓍᓎᓛ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒶᓂᒭᒸᒬᒾᒶᒮᒷᒽᒼᓈᒯᒸᒵᒭᒮᒻ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒭᒮᒼᒴᒽᒸᒹᓈᒯᒸᒵᒭᒮᒻ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒼᓂᒼᒽᒮᒶᓈᒯᒸᒵᒭᒮᒻ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒹᒻᒸᒰᒻᒪᒶᒯᒲᒵᒮᒼᓈᒯᒸᒵᒭᒮᒻ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒼᒽᒪᒻᒽᒶᒮᒷᒾᓈᒯᒸᒵᒭᒮᒻ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒶᒶᒭᒵᒸᒰᓈᒯᒸᒵᒭᒮᒻ")))
        {
            return true;
        }
        // From here, each earlier name is repeated wrapped in the marker, so text kept in wrapped
        // form by QuotedTextValidator is still recognised.
        if (name.Equals(StringDecoder.Decode("ᒍᒶᓊᓌᓛᓘᒷᓊᓖᓎᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒶᓊᓌᓛᓘᒯᓘᓕᓍᓎᓛᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒻᓎᓙᓘᓜᓒᓝᓘᓛᓢᒾᓛᓕᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒵᓊᓜᓝᒮᓛᓛᓘᓛᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒬᓞᓛᓛᓎᓗᓝᒭᓊᓝᓎᒽᓒᓖᓎᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒶᓊᓌᓛᓘᒵᓘᓐᒯᓘᓕᓍᓎᓛᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒶᓂᒭᒸᒬᒾᒶᒮᒷᒽᒼᓈᒯᒸᒵᒭᒮᒻᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒭᒮᒼᒴᒽᒸᒹᓈᒯᒸᒵᒭᒮᒻᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒼᓂᒼᒽᒮᒶᓈᒯᒸᒵᒭᒮᒻᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒹᒻᒸᒰᒻᒪᒶᒯᒲᒵᒮᒼᓈᒯᒸᒵᒭᒮᒻᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒼᒽᒪᒻᒽᒶᒮᒷᒾᓈᒯᒸᒵᒭᒮᒻᒍ")))
        {
            return true;
        }
        if (name.Equals(StringDecoder.Decode("ᒍᒶᒶᒭᒵᒸᒰᓈᒯᒸᒵᒭᒮᒻᒍ")))
        {
            return true;
        }
        return false;
    }
}
