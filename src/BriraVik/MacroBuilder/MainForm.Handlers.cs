using System;
using System.Windows.Forms;

namespace BriraVik.MacroBuilder;

public partial class MainForm
{
    public MainForm()
    {
        InitializeComponent();
        InitializeRunControls();
        InitializeStepControls();
        InitializeTriggerControls();
        // The window settings are read before the window is shown, so OnLoad can restore them.
        SettingsPersistence.LoadAll();
        try
        {
            CreateEngine();
            LoadTemplates();
        }
        catch (Exception ex)
        {
            throw new StartupFailureException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Restores the window's place, starts the engine's triggers with the window's handle as the
    /// window is shown, and runs the macros set to run on startup.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        WindowHelper.RestoreWindowState(MainWindowSettings.Instance(), this);
        base.OnLoad(e);
        try
        {
            engine.StartEngine(Handle);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "BriraVik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        RunStartupMacros();
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        WindowHelper.SaveWindowState(MainWindowSettings.Instance(), this);
        SettingsPersistence.SaveAll();
        SaveTemplates();
        engine.ShutdownEngine();
        base.OnFormClosed(e);
    }

    /// <summary>
    /// Called from run threads: the message is handled on the window's own thread.
    /// </summary>
    public void SendMessageToMainThread(MacroMessageEventArgs message)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new Action<MacroMessageEventArgs>(SendMessageToMainThread), message);
            return;
        }
        if (message.Code == MacroMessageEventArgs.MessageType.UPDATE_MACRO_EXECUTION_STATUS)
        {
            // A level below 0 means no progress to show.
            statusLabel.Text = message.Level < 0 ? message.StatusText : message.StatusText + " (" + message.Level + "%)";
        }
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        Close();
    }
}
