using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;

namespace BriraVik.Launcher
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                StringBuilder args = new StringBuilder();
                string[] argsArray = Environment.GetCommandLineArgs();
                if (argsArray != null)
                {
                    // Index 0 is this launcher's own path, so forwarding starts at 1. Empty
                    // arguments are dropped; each kept one is quoted so spaces survive, its quotes
                    // escaped and the backslashes before them or the closing quote doubled.
                    for (int i = 1; i < argsArray.Length; i++)
                    {
                        if (argsArray[i].Length > 0)
                        {
                            args.Append("\"" + Regex.Replace(Regex.Replace(argsArray[i], @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1") + "\"");
                            // A trailing space can still appear when the last argument is empty
                            // and skipped.
                            if (i != argsArray.Length - 1)
                                args.Append(" ");
                        }
                    }
                }

                Process process = new Process();
                process.StartInfo.Arguments = args.ToString();

                // Lowercasing makes the replace match however the file name is cased on disk. Only
                // the file name is lowercased: the folder keeps its case where paths have one.
                string fullFilePath = Application.ExecutablePath;
                string modFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fullFilePath),
                    System.IO.Path.GetFileName(fullFilePath).ToLower().Replace("briravik.launcher.exe", "BriraVik.exe"));

                // An unchanged path means the launcher is not named briravik.launcher.exe, so
                // starting it would relaunch itself.
                if (fullFilePath.Equals(modFile, StringComparison.CurrentCultureIgnoreCase))
                {
                    throw new ApplicationException("Internal launcher error!");
                }
                else
                {
                    process.StartInfo.FileName = modFile;
                    process.Start();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Cannot launch BriraVik.exe. Please make sure that BriraVik is installed properly." + Environment.NewLine +
                          Environment.NewLine + e.Message, "BriraVik Launcher", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
