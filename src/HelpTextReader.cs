using System.IO;
using System.Windows.Forms;

/// <summary>
/// Reads bundled text files from a fixed subfolder beside the executable.
/// </summary>
public static class HelpTextReader
{
    private static string _basePath;

    public static string ReadHelpText(string fileName)
    {
        string helpText;
        try
        {
            // The base path is worked out on the first call only and reused after that.
            if (_basePath == null)
            {
                _basePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + StringDecoder.Decode("ᒺᓞᓒᓌᓔᒱᓎᓕᓙ") + Path.DirectorySeparatorChar;
            }
            using (TextReader reader = new StreamReader(_basePath + fileName))
            {
                helpText = reader.ReadToEnd();
            }
        }
        catch
        {
            if (fileName != null)
            {
                helpText = string.Format(StringDecoder.Decode("ᒯᓒᓕᓎᒉ") + fileName + StringDecoder.Decode("ᒉᓒᓜᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒗᒉᒹᓕᓎᓊᓜᓎᒉᓌᓘᓗᓝᓊᓌᓝᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩᓖᓊᓌᓛᓘᓖᓍᒗᓌᓘᓖᒉᓏᓘᓛᒉᓖᓘᓛᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗ"), new object[0]);
            }
            else
            {
                helpText = StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓕᓘᓌᓊᓝᓎᒉᓝᓑᓎᒉᓑᓎᓕᓙᒉᓏᓒᓕᓎᒉᓏᓘᓛᒉᓝᓑᓒᓜᒉᓏᓎᓊᓝᓞᓛᓎᒗᒉᒹᓕᓎᓊᓜᓎᒉᓌᓘᓗᓝᓊᓌᓝᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩᓖᓊᓌᓛᓘᓖᓍᒗᓌᓘᓖᒉᓏᓘᓛᒉᓖᓘᓛᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗ");
            }
        }
        return helpText;
    }
}
