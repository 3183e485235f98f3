/*
 * Builds one line of text from optional criteria. Each overload takes flag and value pairs. For
 * every pair whose flag is set, it appends a decoded label and the value wrapped in a decoded
 * delimiter, with decoded joining fragments between items. The fixed wording lives entirely in the
 * encoded literals; the code only decides which fragments appear and in what order. The overloads
 * share no state, so they can be called in any order.
 */
using System.Text;

public class CriteriaTextBuilder
{
    /// <summary>
    /// Emits criterion3 first, then criterion1, then criterion2, whatever the parameter order. The
    /// joiner after criterion3 depends on how many of the other two follow: both present picks the
    /// separator, exactly one picks the final joiner, none adds nothing. Example: all three flags
    /// true gives criterion3, separator, criterion1, final joiner, criterion2.
    /// </summary>
    public static string BuildCriteriaText(bool hasCriterion1, string criterion1, bool hasCriterion2, string criterion2, bool hasCriterion3, string criterion3)
    {
        StringBuilder sb = new StringBuilder();
        if (hasCriterion3)
        {
            sb.Append(StringDecoder.Decode("ᓑᓊᓗᓍᓕᓎᒉᒋ") + criterion3 + StringDecoder.Decode("ᒋ"));
            if (hasCriterion1 && hasCriterion2)
            {
                sb.Append(StringDecoder.Decode("ᒕᒉ"));
            }
            else if (hasCriterion1 || hasCriterion2)
            {
                sb.Append(StringDecoder.Decode("ᒉᓊᓗᓍᒉ"));
            }
        }
        if (hasCriterion1)
        {
            sb.Append(StringDecoder.Decode("ᓝᓒᓝᓕᓎᒉᒋ") + criterion1 + StringDecoder.Decode("ᒋ"));
            if (hasCriterion2)
            {
                sb.Append(StringDecoder.Decode("ᒉᓊᓗᓍᒉ"));
            }
        }
        if (hasCriterion2)
        {
            sb.Append(StringDecoder.Decode("ᓌᓕᓊᓜᓜᒉᒋ") + criterion2 + StringDecoder.Decode("ᒋ"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Emits criterion1, criterion2, criterion3, criterion4 and then a range built from four
    /// values, in that order. Before each item after the first, it counts how many items from this
    /// one onward are present. If more than one remain it writes the separator; if only this one
    /// remains it writes the final joiner.
    /// </summary>
    public static string BuildCriteriaText(bool hasCriterion1, string criterion1, bool hasCriterion2, string criterion2, bool hasCriterion3, string criterion3, bool hasCriterion4, string criterion4, bool hasRange, string rangeValue1, string rangeValue2, string rangeValue3, string rangeValue4)
    {
        StringBuilder sb = new StringBuilder();
        // count is the number of items already appended; a joiner is written only when count > 0,
        // so nothing ever precedes the first item.
        int count = 0;
        if (hasCriterion1)
        {
            sb.Append(StringDecoder.Decode("ᓑᓊᓗᓍᓕᓎᒉᒋ") + criterion1 + StringDecoder.Decode("ᒋ"));
            count++;
        }
        // i counts criterion2 itself plus every later present item. Example: criterion1,
        // criterion2 and the range present gives i = 2, so the separator goes before criterion2,
        // and the final joiner later goes before the range.
        int i = 0;
        if (hasCriterion2)
        {
            i++;
        }
        if (hasCriterion3)
        {
            i++;
        }
        if (hasCriterion4)
        {
            i++;
        }
        if (hasRange)
        {
            i++;
        }
        if (hasCriterion2 && (i > 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒕᒉ"));
        }
        else if (hasCriterion2 && (i == 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒉᓊᓗᓍᒉ"));
        }
        if (hasCriterion2)
        {
            sb.Append(StringDecoder.Decode("ᒉᒲᒭᒉᒋ") + criterion2 + StringDecoder.Decode("ᒋ"));
            count++;
        }
        i = 0;
        if (hasCriterion3)
        {
            i++;
        }
        if (hasCriterion4)
        {
            i++;
        }
        if (hasRange)
        {
            i++;
        }
        if (hasCriterion3 && (i > 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒕᒉ"));
        }
        else if (hasCriterion3 && (i == 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒉᓊᓗᓍᒉ"));
        }
        if (hasCriterion3)
        {
            sb.Append(StringDecoder.Decode("ᒉᓌᓕᓊᓜᓜᒉᒋ") + criterion3 + StringDecoder.Decode("ᒋ"));
            count++;
        }
        i = 0;
        if (hasCriterion4)
        {
            i++;
        }
        if (hasRange)
        {
            i++;
        }
        if (hasCriterion4 && (i > 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒕᒉ"));
        }
        else if (hasCriterion4 && (i == 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒉᓊᓗᓍᒉ"));
        }
        if (hasCriterion4)
        {
            sb.Append(StringDecoder.Decode("ᒉᓝᓎᓡᓝᒉᒋ") + criterion4 + StringDecoder.Decode("ᒋ"));
            count++;
        }
        // Only the range itself is counted here, so i is 0 or 1, and a range that follows any
        // earlier item is preceded by the final joiner.
        i = 0;
        if (hasRange)
        {
            i++;
        }
        if ((i > 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒕᒉ"));
        }
        else if ((i == 1) && (count > 0))
        {
            sb.Append(StringDecoder.Decode("ᒉᓊᓗᓍᒉ"));
        }
        if (hasRange)
        {
            // The range text interleaves rangeValue1 to rangeValue4 with five decoded fragments in
            // fixed order. These values are inserted without the delimiter that wraps the
            // criteria.
            string[] rangeParts = new string[] { StringDecoder.Decode("ᒉᓙᓘᓜᓒᓝᓒᓘᓗᒉᓋᓎᓝᓠᓎᓎᓗᒉᒑ"), rangeValue1, StringDecoder.Decode("ᒕᒉ"), rangeValue2, StringDecoder.Decode("ᒒᒉᓊᓗᓍᒉᒑ"), rangeValue3, StringDecoder.Decode("ᒕᒉ"), rangeValue4, StringDecoder.Decode("ᒒ") };
            sb.Append(string.Concat(rangeParts));
            count++;
        }
        return sb.ToString();
    }

    /// <summary>
    /// Emits up to nine labelled values in parameter order, each with its own decoded label and the
    /// value wrapped in the delimiter. No final joiner is used here: every item after the first
    /// gets the separator. Example: only criterion2 and criterion5 set gives label2 value2,
    /// separator, label5 value5.
    /// </summary>
    public static string BuildCriteriaText(bool hasCriterion1, string criterion1, bool hasCriterion2, string criterion2, bool hasCriterion3, string criterion3, bool hasCriterion4, string criterion4, bool hasCriterion5, string criterion5, bool hasCriterion6, string criterion6, bool hasCriterion7, string criterion7, bool hasCriterion8, string criterion8, bool hasCriterion9, string criterion9)
    {
        string firstString = string.Empty;
        StringBuilder sb = new StringBuilder();
        if (hasCriterion1)
        {
            // firstString is empty until something has been written and becomes the separator
            // afterwards, which keeps a separator off the front of the result.
            sb.Append(firstString + StringDecoder.Decode("ᓕᓒᓗᓔᒉᒋ") + criterion1 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion2)
        {
            sb.Append(firstString + StringDecoder.Decode("ᓝᓎᓡᓝᒉᒋ") + criterion2 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion3)
        {
            sb.Append(firstString + StringDecoder.Decode("ᒱᒽᒶᒵᒉᒋ") + criterion3 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion4)
        {
            sb.Append(firstString + StringDecoder.Decode("ᓗᓊᓖᓎᒉᒋ") + criterion4 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion5)
        {
            sb.Append(firstString + StringDecoder.Decode("ᒲᒭᒉᒋ") + criterion5 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion6)
        {
            sb.Append(firstString + StringDecoder.Decode("ᓝᓘᓘᓕᓝᓒᓙᒉᒋ") + criterion6 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion7)
        {
            sb.Append(firstString + StringDecoder.Decode("ᓌᓕᓊᓜᓜᒉᒋ") + criterion7 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion8)
        {
            sb.Append(firstString + StringDecoder.Decode("ᓒᓗᓗᓎᓛᒉᓝᓎᓡᓝᒉᒋ") + criterion8 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        if (hasCriterion9)
        {
            sb.Append(firstString + StringDecoder.Decode("ᓒᓗᓗᓎᓛᒉᒱᒽᒶᒵᒉᒋ") + criterion9 + StringDecoder.Decode("ᒋ"));
            firstString = StringDecoder.Decode("ᒕᒉ");
        }
        return sb.ToString();
    }
}
