/*
 * Validates text typed into a UserControl that may be wrapped in a decoded marker, and on success
 * rewrites it as trimmed, wrapped text. One overload reports problems through an ErrorProvider
 * beside the control. The other uses message boxes and also returns the text between the markers
 * through a ref parameter. Both reject blank text, a marker on only one end, and a wrapped value
 * too short to hold content. On any exception, both show a message box and return false.
 */
using System;
using System.Windows.Forms;

public static class QuotedTextValidator
{
    /// <summary>
    /// Checks run on a trimmed copy; the control text is changed only after every check passes.
    /// Text with no marker at either end is accepted and then wrapped, while text with a marker at
    /// just one end is rejected.
    /// </summary>
    public static bool ValidateQuotedText(UserControl uc, ErrorProvider ep)
    {
        // Starts true so that non-empty, unmarked text passes without any explicit branch.
        bool success = true;

        try
        {
            if (uc.Text.Trim().Length == 0)
            {
                ep.SetError(uc, StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
                success = false;
            }
            else
            {
                string pattern = uc.Text.Trim();

                if (pattern.StartsWith(StringDecoder.Decode("ᒍ")))
                {
                    if (!pattern.EndsWith(StringDecoder.Decode("ᒍ")))
                    {
                        ep.SetError(uc, StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓜᓝᓊᓛᓝᓜᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓋᓞᓝᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓎᓗᓍᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒊ"));
                        success = false;
                    }
                    else if (pattern.Length <= 2)
                    {
                        // Having the marker at both ends is not enough: a trimmed length of two or
                        // less is treated as empty content between the markers.
                        ep.SetError(uc, StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓒᓗᓜᓒᓍᓎᒉᓝᓑᓎᒉᒍᒉᓜᓒᓐᓗᓜᒉᓒᓜᒉᓎᓖᓙᓝᓢ"));
                        success = false;
                    }
                }
                else if (pattern.EndsWith(StringDecoder.Decode("ᒍ")))
                {
                    // Reached only for text that does not start with the marker, so a trailing
                    // marker on its own is reported here.
                    if (!pattern.StartsWith(StringDecoder.Decode("ᒍ")))
                    {
                        ep.SetError(uc, StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓜᓝᓊᓛᓝᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓋᓞᓝᒉᓎᓗᓍᓜᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒊ"));
                        success = false;
                    }
                    else if (pattern.Length <= 2)
                    {
                        ep.SetError(uc, StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓒᓗᓜᓒᓍᓎᒉᓝᓑᓎᒉᒍᒉᓜᓒᓐᓗᓜᒉᓒᓜᒉᓎᓖᓙᓝᓢ"));
                        success = false;
                    }
                }
            }

            if (success)
            {
                // Wrapping happens only when the trimmed text does not start with the marker; by
                // the checks above, such text also does not end with it.
                uc.Text = uc.Text.Trim();
                if (!uc.Text.StartsWith(StringDecoder.Decode("ᒍ")))
                {
                    uc.Text = StringDecoder.Decode("ᒍ") + uc.Text + StringDecoder.Decode("ᒍ");
                }
            }
        }
        catch (Exception generalException)
        {
            // Any exception, for example from a null control or provider, ends in a message box
            // and false, and the ErrorProvider is left untouched.
            MessageBox.Show(StringDecoder.Decode("ᒪᓗᒉᓞᓗᓔᓗᓘᓠᓗᒉᓎᓛᓛᓘᓛᒉᓘᓌᓌᓞᓛᓛᓎᓍᒉᓠᓑᓒᓕᓎᒉᓟᓊᓕᓒᓍᓊᓝᓒᓗᓐᒑᒚᒒᒉᓝᓑᓎᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒣᒉ") + generalException.Message,
                            StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒿᓊᓕᓒᓍᓊᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            return false;
        }

        return success;
    }

    /// <summary>
    /// Runs the same checks as the other overload but shows each failure in a modal message box. On
    /// success it also extracts the inner text for the caller.
    /// </summary>
    public static bool ValidateQuotedText(UserControl uc, ref string regularExpressionPattern)
    {
        bool success = true;

        try
        {
            // Cleared first, so regularExpressionPattern is empty after every failure, including
            // an exception, and is set only on success.
            regularExpressionPattern = string.Empty;
            if (uc.Text.Trim().Length == 0)
            {
                MessageBox.Show(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒊ"),
                                StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒿᓊᓕᓒᓍᓊᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                success = false;
            }
            else
            {
                string pattern = uc.Text.Trim();

                if (pattern.StartsWith(StringDecoder.Decode("ᒍ")))
                {
                    if (!pattern.EndsWith(StringDecoder.Decode("ᒍ")))
                    {
                        MessageBox.Show(StringDecoder.Decode("ᒪᓗᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓖᓞᓜᓝᒉᓜᓝᓊᓛᓝᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓊᓗᓍᒉᓎᓗᓍᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒗᒉᒹᓛᓘᓟᓒᓍᓎᓍᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓜᓝᓊᓛᓝᓜᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓋᓞᓝᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓎᓗᓍᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒊ"),
                                        StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒿᓊᓕᓒᓍᓊᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        success = false;
                    }
                    else if (pattern.Length <= 2)
                    {
                        MessageBox.Show(StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓒᓗᓜᓒᓍᓎᒉᓝᓑᓎᒉᒍᒉᓜᓒᓐᓗᓜᒉᓒᓜᒉᓎᓖᓙᓝᓢᒊ"),
                                        StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒿᓊᓕᓒᓍᓊᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        success = false;
                    }
                }
                else if (pattern.EndsWith(StringDecoder.Decode("ᒍ")))
                {
                    if (!pattern.StartsWith(StringDecoder.Decode("ᒍ")))
                    {
                        MessageBox.Show(StringDecoder.Decode("ᒪᓗᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓖᓞᓜᓝᒉᓜᓝᓊᓛᓝᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓊᓗᓍᒉᓎᓗᓍᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒗᒉᒹᓛᓘᓟᓒᓍᓎᓍᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓜᓝᓊᓛᓝᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒉᓋᓞᓝᒉᓎᓗᓍᓜᒉᓠᓒᓝᓑᒉᓊᒉᒍᒉᓜᓒᓐᓗᒊ"),
                                        StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒿᓊᓕᓒᓍᓊᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        success = false;
                    }
                    else if (pattern.Length <= 2)
                    {
                        MessageBox.Show(StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓒᓗᓜᓒᓍᓎᒉᓝᓑᓎᒉᒍᒉᓜᓒᓐᓗᓜᒉᓒᓜᒉᓎᓖᓙᓝᓢᒊ"),
                                        StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒿᓊᓕᓒᓍᓊᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        success = false;
                    }
                }
            }
            if (success)
            {
                uc.Text = uc.Text.Trim();
                string pattern = uc.Text;
                if (!pattern.StartsWith(StringDecoder.Decode("ᒍ")))
                {
                    uc.Text = StringDecoder.Decode("ᒍ") + pattern + StringDecoder.Decode("ᒍ");
                }
                // Re-reads the control text so that text that was already wrapped and text wrapped
                // just now are stripped from the same form.
                pattern = uc.Text;
                if (pattern.StartsWith(StringDecoder.Decode("ᒍ")))
                {
                    // Removes exactly one leading character, and the next step removes exactly one
                    // trailing character, leaving the text between them for the caller.
                    pattern = pattern.Substring(1, pattern.Length - 1);
                }
                if (pattern.EndsWith(StringDecoder.Decode("ᒍ")))
                {
                    pattern = pattern.Substring(0, pattern.Length - 1);
                }
                regularExpressionPattern = pattern;
            }
        }
        catch (Exception generalException)
        {
            MessageBox.Show(StringDecoder.Decode("ᒪᓗᒉᓞᓗᓔᓗᓘᓠᓗᒉᓎᓛᓛᓘᓛᒉᓘᓌᓌᓞᓛᓛᓎᓍᒉᓠᓑᓒᓕᓎᒉᓟᓊᓕᓒᓍᓊᓝᓒᓗᓐᒑᒛᒒᒉᓝᓑᓎᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒣᒉ") + generalException.Message,
                            StringDecoder.Decode("ᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒿᓊᓕᓒᓍᓊᓝᓒᓘᓗᒉᒯᓊᓒᓕᓎᓍ"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            return false;
        }

        return success;
    }
}
