using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Security;
using BriraVik;

/// <summary>
/// Internal class that hosts the main program
/// </summary>
static partial class Program
{
    /// <summary>
    /// The main window, which also takes the command lines of later starts.
    /// </summary>
    static BriraVik.MacroBuilder.MainForm mainForm;

    /// <summary>
    /// Declared without SetLastError, so a failure is seen only through the ignored return value;
    /// the surrounding try also absorbs an entry point that is missing on older systems.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern bool SetProcessDPIAware();

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        //Increase App DPI if in Vista
        try
        {
            // Vista is version 6 or above
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // Must run before any window is created, because DPI awareness only affects
                // windows made after the call.
                SetProcessDPIAware();
            }
        }
        catch { }

        // The embedded resources are missing: their lookups get an empty set before any form asks.
        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(MissingResources.Resolve);

        //Specify the handles for unhandled exceptions
        Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
        // This handler receives non-UI thread exceptions; the process still terminates after it
        // returns, so it can only report.
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

        // Both styling calls must come before the first control or form is created, otherwise
        // SetCompatibleTextRenderingDefault throws.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        //Enable the .NET 3.0 style renderer
        ToolStripManager.RenderMode = ToolStripManagerRenderMode.Professional;
        // A dedicated renderer instance is used so that UseSystemColors can be set on its color
        // table before it becomes the global renderer.
        System.Windows.Forms.ToolStripProfessionalRenderer renderer = new System.Windows.Forms.ToolStripProfessionalRenderer();
        renderer.ColorTable.UseSystemColors = true; //.Net2.0 Renderer: Colors of menus will check out correctly at Windows XP Luna
        ToolStripManager.Renderer = renderer;

        //Create the Single Instance wrapper class and attach the event handles we need
        SingleInstanceApplication sia = new SingleInstanceApplication();
        // Later launches raise this event in the first instance instead of opening a second
        // window; mainForm must already be assigned by the time it fires.
        sia.StartupNextInstance += new Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventHandler(sia_StartupNextInstance);

        //Start the Main Form
        try
        {
            //Create the Main Form
            mainForm = new BriraVik.MacroBuilder.MainForm();
        }
        catch (StartupFailureException startupFailure)
        {
            // A null form skips sia.Run below, so the process exits after the message.
            mainForm = null;

            // The startup failure message is joined to the exception text, followed by a blank
            // line and a second message.
            MessageBox.Show(
                StringDecoder.Decode("ᒽᓑᓎᒉᓏᓘᓕᓕᓘᓠᓒᓗᓐᒉᓎᓛᓛᓘᓛᒉᓘᓌᓌᓞᓛᓛᓎᓍᒉᓠᓑᓒᓕᓎᒉᓕᓘᓊᓍᓒᓗᓐᒉᓝᓑᓎᒉᓙᓛᓘᓐᓛᓊᓖᒉᓕᓒᓌᓎᓗᓜᓎᒣᒉ") +
                startupFailure.Message + Environment.NewLine + Environment.NewLine +
                StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓌᓘᓗᓝᓊᓌᓝᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩᓖᓊᓌᓛᓘᓖᓍᒗᓌᓘᓖᒉᓏᓘᓛᒉᓖᓘᓛᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗ"),
                StringDecoder.Decode("ᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Error
            );
        }
        catch (ErrorReportException)
        {
            // This exception type is assumed to have been reported already, so the program just
            // ends without any further dialog.
            mainForm = null;
        }
        catch (Exception ex)
        {
            // If the report form itself fails, startup ends quietly. mainForm keeps whatever value it
            // held, normally null.
            try
            {
                UnhandledExceptionForm uef = new UnhandledExceptionForm(ex);
                uef.ShowDialog();
                uef.Dispose();
            }
            catch { }
        }

        //Were we able to create the Main Form? 
        //This program is halted otherwise
        if (mainForm != null)
        {
            //Scan the parameters and start things accordingly
            sia.Run(mainForm);
        }
    }


    /// <summary>
    /// Catches exceptions from the second instance parameter handling
    /// </summary>
    static void sia_StartupNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs e)
    {
        //Get the parameters
        string[] cmdParamArray = new string[e.CommandLine.Count];
        // The count is read before the copy, so the array is sized exactly to the arguments.
        e.CommandLine.CopyTo(cmdParamArray, 0);

        // An error in one forwarded command line is reported but must not bring down the running
        // instance.
        try
        {
            mainForm.ProcessCommandLineParameters(cmdParamArray);
        }
        catch (Exception ex)
        {
            //Notify the user of the error
            MessageBox.Show(
                StringDecoder.Decode("ᒮᓛᓛᓘᓛᒉᓙᓛᓘᓌᓎᓜᓜᓒᓗᓐᒉᓝᓑᓎᒉᓌᓘᓖᓖᓊᓗᓍᒉᓕᓒᓗᓎᒉᓊᓛᓐᓞᓖᓎᓗᓝᓜᒣᒉ") + ex.Message,
                StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒶᒭ"), MessageBoxButtons.OK, MessageBoxIcon.Error
                );
        }
    }


    /// <summary>
    /// Catches an unhandled exception from a non-main thread
    /// </summary>
    static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        //Catch ALL exceptions to report: It's our last change
        try
        {
            // The cast assumes the thrown object is an Exception; any other object type makes it
            // fail, and the empty catch then swallows that.
            UnhandledExceptionForm uef = new UnhandledExceptionForm((Exception)e.ExceptionObject);
            uef.ShowDialog();
            uef.Dispose();
        }
        catch { }
    }

    /// <summary>
    /// Catches an unhandled exception from the main thread
    /// </summary>
    static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
        //Catch ALL exceptions to report: It's our last change
        try
        {
            // The dialog runs modally on the UI thread. Disposing after ShowDialog is needed
            // because modal forms are not disposed when they close.
            UnhandledExceptionForm uef = new UnhandledExceptionForm(e.Exception);
            uef.ShowDialog();
            uef.Dispose();
        }
        catch { }
    }
}
