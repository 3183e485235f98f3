using System.IO;
using System.Windows.Forms;

/// <summary>
/// Reads bundled text files from a fixed subfolder beside the executable.
/// </summary>
public static class ExecutableFileReader
{
    private static string _basePath;

    public static string ReadFileText(string fileName)
    {
        string strUniversalActionComponents;
        try
        {
            // The base path is worked out on the first call only and reused after that.
            if (_basePath == null)
            {
                _basePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + StringDecoder.Decode("ᒺᓞᓒᓌᓔᒱᓎᓕᓙ") + Path.DirectorySeparatorChar;
            }
            using (TextReader reader = new StreamReader(_basePath + fileName))
            {
                strUniversalActionComponents = reader.ReadToEnd();
            }
        }
        catch
        {
            if (fileName != null)
            {
                strUniversalActionComponents = string.Format(StringDecoder.Decode("ᒯᓒᓕᓎᒉ") + fileName + StringDecoder.Decode("ᒉᓒᓜᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒗᒉᒹᓕᓎᓊᓜᓎᒉᓌᓘᓗᓝᓊᓌᓝᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩᓖᓊᓌᓛᓘᓖᓍᒗᓌᓘᓖᒉᓏᓘᓛᒉᓖᓘᓛᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗ"), new object[0]);
            }
            else
            {
                strUniversalActionComponents = StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓕᓘᓌᓊᓝᓎᒉᓝᓑᓎᒉᓑᓎᓕᓙᒉᓏᓒᓕᓎᒉᓏᓘᓛᒉᓝᓑᓒᓜᒉᓏᓎᓊᓝᓞᓛᓎᒗᒉᒹᓕᓎᓊᓜᓎᒉᓌᓘᓗᓝᓊᓌᓝᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩᓖᓊᓌᓛᓘᓖᓍᒗᓌᓘᓖᒉᓏᓘᓛᒉᓖᓘᓛᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗ");
            }
        }
        return strUniversalActionComponents;
    }
}
