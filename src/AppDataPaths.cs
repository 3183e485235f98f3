/*
 * Resolves a per-user folder under the Windows local application data folder, creates it if it
 * does not exist yet, and returns its path.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

public class AppDataPaths
{
    public static string AppDataFolder
    {
        get
        {
            // Pick up the Windows user local application data folder
            string folder = Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData);

            return EnsureApplicationLocalDataPath(folder);
        }
    }

    private static string EnsureApplicationLocalDataPath(string baseFolder)
    {
        // The decoded format string combines the base folder, company name, product name and
        // channel, which are passed in as its four arguments.
        string folder = string.Format(CultureInfo.CurrentCulture,
            StringDecoder.Decode("ᓤᒙᓦᓅᓤᒚᓦᓅᓤᒛᓦᓅᓤᒜᓦ"), 
            baseFolder, 
            Application.CompanyName, 
            Application.ProductName, 
            AppIdentity.Channel);

        // The lock makes the exists check and the directory creation run as one step for threads
        // that call this method at the same time.
        lock (lockObject)
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
        }
        return folder;
    }

    private static readonly object lockObject = new object();
}
