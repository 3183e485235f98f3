/*
 * The constructor only computes the path. OpenLogger creates the folder and opens the file, after
 * which IsLoggerOpen is true and LogMessage can be called. Dispose closes the writer and clears
 * it, which makes IsLoggerOpen false again.
 */
using System;
using System.IO;

/// <summary>
/// Writes a macro's run log to "Logs\folder\name.log" in AppDataPaths.AppDataFolder, one
/// time-stamped line a message, appended run after run.
/// </summary>
public class MacroLogger : ILogger
{
    private readonly string logFilePath;
    private StreamWriter writer;

    public MacroLogger(IMacroUri macroUri)
    {
        string folder = Path.Combine(Path.Combine(AppDataPaths.AppDataFolder, "Logs"), macroUri.Folder);
        logFilePath = Path.Combine(folder, macroUri.Name + ".log");
    }

    public void OpenLogger()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(logFilePath));
        writer = new StreamWriter(logFilePath, true);
        // AutoFlush sends each line to the file as it is written, without waiting for Dispose.
        writer.AutoFlush = true;
    }

    public bool IsLoggerOpen
    {
        get { return writer != null; }
    }

    public void LogMessage(string message)
    {
        writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
    }

    public void Dispose()
    {
        if (writer != null)
        {
            writer.Dispose();
            writer = null;
        }
    }
}
