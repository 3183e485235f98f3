/*
 * Turns an error code into message text. If custom text is requested, one code gets a fixed
 * decoded string. Otherwise the system message table is queried through Kernel32Api.FormatMessage,
 * and an empty reply or any exception yields a decoded prefix followed by the code's digits.
 */
using System;

namespace BriraVik.Win32Api;

    public static class ErrorMessages
    {
        //
        // Get the system message text for an error code
        //
        public static string GetErrorMessage(int errorCode, bool useCustomText)
        {
            // The non-short-circuit & evaluates both operands, and == binds tighter, so this reads
            // useCustomText & (errorCode == 6).
            if (useCustomText & errorCode == 6)
            {
                return StringDecoder.Decode("ᒬᓊᓗᓗᓘᓝᒉᓛᓎᓊᓍᒘᓠᓛᓒᓝᓎᒉᓏᓛᓘᓖᒘᓝᓘᒉᓏᓒᓕᓎᒉᓘᓛᒉᓍᓒᓜᓔᒗᒉᒶᓊᓔᓎᒉᓜᓞᓛᓎᒉᓝᓑᓊᓝᒉᓝᓑᓎᒉᓜᓙᓎᓌᓒᓏᓒᓎᓍᒉᓏᓒᓕᓎᓜᒉᓎᓡᓒᓜᓝᒗ");
            }
            try
            {
                var buffer = new System.Text.StringBuilder(256);
                Kernel32Api.FormatMessage(4096, System.IntPtr.Zero, errorCode, 0, buffer, 254, 0);
                if (buffer.ToString().Length > 0)
                {
                    return buffer.ToString();
                }
                else
                {
                    // Code 1234 with no system text returns the decoded prefix followed by "1234".
                    return StringDecoder.Decode("ᒪᓗᒉᓞᓗᓔᓗᓘᓠᓗᒉᓎᓛᓛᓘᓛᒉᓘᓌᓌᓞᓛᓛᓎᓍᒗᒉᒮᓛᓛᓘᓛᒉᓌᓘᓍᓎᒣᒉ") + errorCode.ToString();
                }
            }

            catch 
            {
                return StringDecoder.Decode("ᒪᓗᒉᓞᓗᓔᓗᓘᓠᓗᒉᓎᓛᓛᓘᓛᒉᓘᓌᓌᓞᓛᓛᓎᓍᒗᒉᒮᓛᓛᓘᓛᒉᓌᓘᓍᓎᒣᒉ") + errorCode.ToString();
            }
        }
    }
