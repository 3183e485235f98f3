using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriraVik.MacroBuilder;

/// <summary>
/// Running macros from the window: run, run the selected steps, pause, resume, stop and abort the
/// selected macro or all macros, the runs' status, and the debugger page that stops at
/// breakpoints and shows the run's variables.
/// </summary>
public partial class MainForm : IMacroDebugger
{
    /// <summary>
    /// Set while a debug run lives and cleared when its ExecutionThreadEnded event arrives. The
    /// Continue, Next step and value commands do nothing while it is null.
    /// </summary>
    private IMacroThread debugThread;
    /// <summary>
    /// Read by the debug run through DebugStepByStep.
    /// </summary>
    private bool debugStepByStep;

    private void InitializeRunControls()
    {
        this.toolStripMenuItem11 = new ToolStripMenuItem();
        this.toolStripMenuItem12 = new ToolStripMenuItem();
        this.toolStripSeparator10 = new ToolStripSeparator();
        this.toolStripMenuItem13 = new ToolStripMenuItem();
        this.toolStripMenuItem14 = new ToolStripMenuItem();
        this.toolStripMenuItem15 = new ToolStripMenuItem();
        this.toolStripMenuItem16 = new ToolStripMenuItem();
        this.toolStripSeparator11 = new ToolStripSeparator();
        this.toolStripMenuItem17 = new ToolStripMenuItem();
        this.toolStripMenuItem18 = new ToolStripMenuItem();
        this.toolStripMenuItem19 = new ToolStripMenuItem();
        this.toolStripMenuItem20 = new ToolStripMenuItem();
        this.debugPage = new TabPage();
        this.toolStrip3 = new ToolStrip();
        this.toolStripButton32 = new ToolStripButton();
        this.toolStripButton33 = new ToolStripButton();
        this.debugVariableList = new ListView();
        this.columnHeader6 = new ColumnHeader();
        this.columnHeader5 = new ColumnHeader();
        this.panel11 = new Panel();
        this.label13 = new Label();
        this.debugValueTextBox = new TextBox();
        this.stopAtEveryStepCheckBox = new CheckBox();
        //
        // Macro menu: the run commands
        //
        this.toolStripMenuItem9.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem11, this.toolStripMenuItem12, this.toolStripSeparator10,
            this.toolStripMenuItem13, this.toolStripMenuItem14, this.toolStripMenuItem15, this.toolStripMenuItem16,
            this.toolStripSeparator11,
            this.toolStripMenuItem17, this.toolStripMenuItem18, this.toolStripMenuItem19, this.toolStripMenuItem20 });
        this.toolStripMenuItem11.Text = "Run &selected steps";
        this.toolStripMenuItem11.Click += new EventHandler(this.OnRunSelectedStepsClick);
        this.toolStripMenuItem12.Text = "&Debug";
        this.toolStripMenuItem12.ShortcutKeys = Keys.F6;
        this.toolStripMenuItem12.Click += new EventHandler(this.OnDebugClick);
        this.toolStripMenuItem13.Text = "&Pause";
        this.toolStripMenuItem13.Click += (sender, e) => RunOnSelectedMacro(macro => macro.SuspendExecution(true, 0));
        this.toolStripMenuItem14.Text = "R&esume";
        this.toolStripMenuItem14.Click += (sender, e) => RunOnSelectedMacro(macro => macro.ResumeExecution(true, 0));
        this.toolStripMenuItem15.Text = "S&top";
        this.toolStripMenuItem15.Click += (sender, e) => RunOnSelectedMacro(macro => macro.StopExecution(true, 0));
        this.toolStripMenuItem16.Text = "&Abort";
        this.toolStripMenuItem16.Click += (sender, e) => RunOnSelectedMacro(macro => macro.AbortExecution(true, 0));
        this.toolStripMenuItem17.Text = "Pause all";
        // The all-macro commands do not go through RunCommand, so an exception from them is not
        // shown in an error box.
        this.toolStripMenuItem17.Click += (sender, e) => engine.SuspendAllRunningMacros();
        this.toolStripMenuItem18.Text = "Resume all";
        this.toolStripMenuItem18.Click += (sender, e) => engine.ResumeAllPausedMacros();
        this.toolStripMenuItem19.Text = "Stop all";
        this.toolStripMenuItem19.Click += (sender, e) => engine.StopAllRunningMacros();
        this.toolStripMenuItem20.Text = "Abort all";
        this.toolStripMenuItem20.Click += (sender, e) => engine.AbortAllRunningMacros();
        //
        // debugPage: the debugger
        //
        this.debugPage.Text = "Debug";
        this.debugPage.Controls.Add(this.debugVariableList);
        this.debugPage.Controls.Add(this.panel11);
        this.debugPage.Controls.Add(this.toolStrip3);
        this.toolStrip3.Items.AddRange(new ToolStripItem[] { this.toolStripButton32, this.toolStripButton33 });
        this.toolStripButton32.Text = "Continue";
        this.toolStripButton32.Click += new EventHandler(this.OnContinueClick);
        this.toolStripButton33.Text = "Next step";
        this.toolStripButton33.Click += new EventHandler(this.OnNextStepClick);
        this.debugVariableList.Columns.AddRange(new ColumnHeader[] { this.columnHeader5, this.columnHeader6 });
        this.columnHeader5.Text = "Variable";
        this.columnHeader5.Width = 150;
        this.columnHeader6.Text = "Value";
        this.columnHeader6.Width = 250;
        this.debugVariableList.Dock = DockStyle.Fill;
        this.debugVariableList.View = View.Details;
        this.debugVariableList.FullRowSelect = true;
        this.debugVariableList.MultiSelect = false;
        this.debugVariableList.HideSelection = false;
        this.debugVariableList.SelectedIndexChanged += new EventHandler(this.OnDebugVariableSelected);
        this.panel11.Dock = DockStyle.Bottom;
        this.panel11.Height = 60;
        this.panel11.Controls.Add(this.label13);
        this.panel11.Controls.Add(this.debugValueTextBox);
        this.panel11.Controls.Add(this.stopAtEveryStepCheckBox);
        this.label13.Location = new Point(8, 8);
        this.label13.Size = new Size(60, 20);
        this.label13.Text = "Value:";
        this.debugValueTextBox.Location = new Point(70, 6);
        this.debugValueTextBox.Size = new Size(300, 20);
        this.debugValueTextBox.KeyDown += new KeyEventHandler(this.OnDebugValueKeyDown);
        this.stopAtEveryStepCheckBox.Location = new Point(8, 32);
        this.stopAtEveryStepCheckBox.Size = new Size(300, 22);
        this.stopAtEveryStepCheckBox.Text = "Stop at every step";
        // The box changes the stop mode directly, also while a run is paused.
        this.stopAtEveryStepCheckBox.CheckedChanged += (sender, e) => debugStepByStep = stopAtEveryStepCheckBox.Checked;
        this.macroTabs.Controls.Add(this.debugPage);
    }

    private void RunOnSelectedMacro(Action<MacroObject> command)
    {
        MacroObject macro = SelectedMacro;
        if (macro != null)
        {
            RunCommand(() => command(macro));
        }
    }

    /// <summary>
    /// Runs only the steps selected in the step list.
    /// </summary>
    internal IMacroThread RunSelectedSteps(List<int> stepIndices)
    {
        // The indices are expected in ascending order; the click handler sorts them. A null
        // debugger runs the steps without the debugger.
        return SelectedMacro.Execute(null, stepIndices);
    }

    /// <summary>
    /// Runs the selected macro under the debugger: it stops at breakpoints (or at every step) and
    /// shows the run's variables on the Debug page.
    /// </summary>
    internal IMacroThread DebugSelectedMacro()
    {
        // Passing this form as the debugger makes its OnDebugEvent receive the run's events. Only
        // one debug run is tracked; starting another replaces the reference.
        debugThread = SelectedMacro.Execute(this);
        macroTabs.SelectedTab = debugPage;
        return debugThread;
    }

    private void OnRunSelectedStepsClick(object sender, EventArgs e)
    {
        if (SelectedMacro != null && macroStepList != null)
        {
            List<int> indices = new List<int>();
            foreach (int index in macroStepList.SelectedIndices)
            {
                indices.Add(index);
            }
            // Sorted so the steps run in list order whatever order they were selected in.
            indices.Sort();
            RunCommand(() => RunSelectedSteps(indices));
        }
    }

    private void OnDebugClick(object sender, EventArgs e)
    {
        if (SelectedMacro != null)
        {
            RunCommand(() => DebugSelectedMacro());
        }
    }

    public bool DebugStepByStep
    {
        get { return debugStepByStep; }
    }

    /// <summary>
    /// Called from the run's thread: shown on the window's own thread.
    /// </summary>
    public void OnDebugEvent(DebugEventArgs args)
    {
        if (InvokeRequired)
        {
            // BeginInvoke lets the run's thread go on without waiting for the window.
            BeginInvoke(new Action<DebugEventArgs>(OnDebugEvent), args);
            return;
        }
        if (args.Code == DebugEventArgs.DebugEventType.BreakpointReached)
        {
            // NextStepIndex counts from zero and is shown counting from one, so index 0 shows
            // "step 1".
            statusLabel.Text = "Paused before step " + (args.NextStepIndex + 1);
            ShowDebugVariables(args.MacroThread);
        }
        else if (args.Code == DebugEventArgs.DebugEventType.ExecutionThreadEnded)
        {
            statusLabel.Text = "Debug run ended";
            debugThread = null;
        }
    }

    private void ShowDebugVariables(IMacroThread thread)
    {
        debugVariableList.Items.Clear();
        // The values shown are copies taken at the pause. Editing the list alone does not change
        // the run; SetDebugVariable does.
        foreach (KeyValuePair<string, string> variable in thread.CurrentVariableCopies)
        {
            debugVariableList.Items.Add(new ListViewItem(new string[] { variable.Key, variable.Value }));
        }
    }

    /// <summary>
    /// Changes a variable of the paused debug run.
    /// </summary>
    internal void SetDebugVariable(string name, string value)
    {
        debugThread.SetVariableFromDebugger(name, value);
        // The variables are read again so the list shows the value the run now holds.
        ShowDebugVariables(debugThread);
    }

    internal void ContinueDebugRun(bool stopAtNextStep)
    {
        // "Next step" stops at the next step once. "Continue" falls back to the check box, so a
        // checked box still stops at every step.
        debugStepByStep = stopAtNextStep || stopAtEveryStepCheckBox.Checked;
        debugThread.ResumeMacroExecution();
    }

    private void OnContinueClick(object sender, EventArgs e)
    {
        if (debugThread != null)
        {
            RunCommand(() => ContinueDebugRun(false));
        }
    }

    private void OnNextStepClick(object sender, EventArgs e)
    {
        if (debugThread != null)
        {
            RunCommand(() => ContinueDebugRun(true));
        }
    }

    private void OnDebugVariableSelected(object sender, EventArgs e)
    {
        // The second column holds the value.
        debugValueTextBox.Text = debugVariableList.SelectedItems.Count == 0 ? "" : debugVariableList.SelectedItems[0].SubItems[1].Text;
    }

    private void OnDebugValueKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter && debugThread != null && debugVariableList.SelectedItems.Count > 0)
        {
            // The item's text is its first column, the variable name.
            string name = debugVariableList.SelectedItems[0].Text;
            RunCommand(() => SetDebugVariable(name, debugValueTextBox.Text));
        }
    }
}
