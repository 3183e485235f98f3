/*
 * String helpers for path-like text. They trim trailing separators and convert slashes to the
 * platform separator. They also compose a cache key, a delimited file path and a delimited
 * argument-style string from decoded fragments. All methods are stateless; only
 * TrimTrailingSeparators reads the cached separator strings, while the last two builders hard-code
 * backslashes.
 */
using System;
using System.IO;
using System.Text;

public static class PathHelper
{
    private static readonly string dirSep = Path.DirectorySeparatorChar.ToString();
    private static readonly string altDirSep = Path.AltDirectorySeparatorChar.ToString();

    /// <summary>
    /// Removes one trailing separator per pass. A path made only of separators shrinks to one
    /// character and then returns empty. Example: "C:\dir//" becomes "C:\dir" and "/" becomes the
    /// empty string. A null path throws.
    /// </summary>
    public static string TrimTrailingSeparators(string path)
    {
        while (path.EndsWith(dirSep) || path.EndsWith(altDirSep))
        {
            if (path.Length != 1)
            {
                path = path.Substring(0, path.Length - 1);
                continue;
            }
            return string.Empty;
        }
        return path;
    }

    /// <summary>
    /// Turns every backslash and forward slash into this system's directory separator.
    /// </summary>
    public static string ConvertDirectorySeparators(string path)
    {
        return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Result is a decoded prefix, profileName, '@', the folder path with backslash, slash and
    /// colon each turned into '_', '@', then formName. Example: profile "p", folder "C:\x", form
    /// "f" gives the prefix followed by "p@C__x@f".
    /// </summary>
    public static string BuildCacheKey(string profileName, string profileRootFolderPath, string formName)
    {
        StringBuilder formCodePath = new StringBuilder(StringDecoder.Decode("ᒶᒶᒭᒩ"));
        formCodePath.Append(profileName);
        formCodePath.Append('@');
        string subFolder = profileRootFolderPath.Replace('\\', '_');
        subFolder = subFolder.Replace('/', '_');
        subFolder = subFolder.Replace(':', '_');
        formCodePath.Append(subFolder);
        formCodePath.Append('@');
        formCodePath.Append(formName);
        return formCodePath.ToString();
    }

    /// <summary>
    /// Wraps the result in a decoded delimiter at both ends. Slashes in the base and sub folders
    /// become backslashes, and a decoded separator is added after either if it does not already end
    /// with one of two decoded endings. A blank sub folder is skipped. The trimmed action name is
    /// followed by two decoded suffix fragments.
    /// </summary>
    public static string BuildFilePath(string baseFolderPath, string subFolderPath, string actionName)
    {
        StringBuilder uaPath = new StringBuilder(StringDecoder.Decode("ᒋ"));
        uaPath.Append(baseFolderPath.Replace('/', '\\'));
        if (!(baseFolderPath.EndsWith(StringDecoder.Decode("ᒘ")) || baseFolderPath.EndsWith(StringDecoder.Decode("ᓅ"))))
        {
            uaPath.Append(StringDecoder.Decode("ᓅ"));
        }
        string sp = subFolderPath.Trim().Replace('/', '\\');
        if (sp.Length > 0)
        {
            uaPath.Append(sp);
            if (!(sp.EndsWith(StringDecoder.Decode("ᒘ")) || sp.EndsWith(StringDecoder.Decode("ᓅ"))))
            {
                uaPath.Append(StringDecoder.Decode("ᓅ"));
            }
        }
        uaPath.Append(actionName.Trim());
        uaPath.Append(StringDecoder.Decode("ᒗ"));
        uaPath.Append(StringDecoder.Decode("ᓖᓖᓍᓖᓊᓌᓛᓘ"));
        uaPath.Append(StringDecoder.Decode("ᒋ"));
        return uaPath.ToString();
    }

    /// <summary>
    /// Concatenates a decoded leading fragment and three values, each wrapped in decoded delimiters
    /// with decoded fragments between them. It then turns every forward slash in the whole result,
    /// fixed fragments included, into a backslash.
    /// </summary>
    public static string BuildQualifiedName(string drRealPath, string drPreviewPath, string scriptType)
    {
        StringBuilder worker = new StringBuilder(StringDecoder.Decode("ᒉᒘᒻᓞᓗᒶᓊᓌᓛᓘᒉᒖᒻᓎᓙᓘᓜᓒᓝᓘᓛᓢᒉ"));
        worker.Append(StringDecoder.Decode("ᒋ"));
        worker.Append(drRealPath);
        worker.Append(StringDecoder.Decode("ᒋᒉᒉᒖᒶᓊᓌᓛᓘᒯᓘᓕᓍᓎᓛᒉᒋ"));
        worker.Append(drPreviewPath);
        worker.Append(StringDecoder.Decode("ᒋᒉᒉᒖᒶᓊᓌᓛᓘᒯᓘᓕᓍᓎᓛᒉᒋ"));
        worker.Append(scriptType);
        worker.Append(StringDecoder.Decode("ᒋ"));
        worker.Replace('/', '\\');
        return worker.ToString();
    }
}
