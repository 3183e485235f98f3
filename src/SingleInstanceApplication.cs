using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

/// <summary>
/// Runs the main window as the one instance of the program: a later start hands its command line
/// to this one through StartupNextInstance and ends.
/// </summary>
internal class SingleInstanceApplication : WindowsFormsApplicationBase
{
    public SingleInstanceApplication()
    {
        IsSingleInstance = true;
        ShutdownStyle = ShutdownMode.AfterMainFormCloses;
    }

    /// <summary>
    /// Makes the form the main form and runs it with this process's command line.
    /// </summary>
    public void Run(Form form)
    {
        MainForm = form;
        // The first entry is this program's own path; a later start receives only the rest.
        string[] args = System.Environment.GetCommandLineArgs();
        string[] commandLine = new string[args.Length - 1];
        System.Array.Copy(args, 1, commandLine, 0, commandLine.Length);
        // The first start's own arguments go the same way as a later start's, once the window shows.
        if (commandLine.Length > 0)
        {
            form.Shown += delegate
            {
                OnStartupNextInstance(new StartupNextInstanceEventArgs(new System.Collections.ObjectModel.ReadOnlyCollection<string>(commandLine), false));
            };
        }
        Run(commandLine);
    }
}
