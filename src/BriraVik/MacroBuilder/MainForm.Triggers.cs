using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriraVik.MacroBuilder;

/// <summary>
/// The Triggers page of the selected macro (run on startup, hotkey, typed magic keys, a window
/// appearing or disappearing, and the schedules edited in ScheduleDialog), the startup runs, and
/// the window hook's messages handed on to the engine.
/// </summary>
public partial class MainForm
{
    private ListBox scheduleList;

    /// <summary>
    /// Builds the Triggers page from the declared fields; the schedules are listed in a list box
    /// over the add, edit and delete buttons.
    /// </summary>
    private void InitializeTriggerControls()
    {
        this.runOnStartupCheckBox = new CheckBox();
        this.runOnHotkeyCheckBox = new CheckBox();
        this.hotkeyCtrlCheckBox = new CheckBox();
        this.hotkeyAltCheckBox = new CheckBox();
        this.hotkeyShiftCheckBox = new CheckBox();
        this.hotkeyWinCheckBox = new CheckBox();
        this.label12 = new Label();
        this.hotkeyComboBox = new ComboBox();
        this.runOnMagicKeyCheckBox = new CheckBox();
        this.label6 = new Label();
        this.magicKeysTextBox = new TextBox();
        this.deleteMagicKeysCheckBox = new CheckBox();
        this.runOnWindowAppearsCheckBox = new CheckBox();
        this.appearTitleCheckBox = new CheckBox();
        this.appearTitleTextBox = new TextBox();
        this.appearClassCheckBox = new CheckBox();
        this.appearClassTextBox = new TextBox();
        this.label10 = new Label();
        this.appearOnlyOnceComboBox = new ComboBox();
        this.runOnWindowDisappearsCheckBox = new CheckBox();
        this.disappearTitleCheckBox = new CheckBox();
        this.disappearTitleTextBox = new TextBox();
        this.disappearClassCheckBox = new CheckBox();
        this.disappearClassTextBox = new TextBox();
        this.label11 = new Label();
        this.disappearOnlyOnceComboBox = new ComboBox();
        this.label7 = new Label();
        this.scheduleList = new ListBox();
        this.panel5 = new Panel();
        this.button1 = new Button();
        this.button2 = new Button();
        this.button3 = new Button();
        this.contextMenuStrip3 = new ContextMenuStrip(this.components);
        this.toolStripMenuItem73 = new ToolStripMenuItem();
        this.toolStripMenuItem74 = new ToolStripMenuItem();
        this.toolStripMenuItem75 = new ToolStripMenuItem();
        // Layout is suspended while controls are added, and resumed once at the end without
        // forcing a layout pass.
        this.triggersPage.SuspendLayout();
        this.panel5.SuspendLayout();
        this.contextMenuStrip3.SuspendLayout();
        this.SuspendLayout();
        //
        // Run on startup, hotkey (Ctrl, Alt, Shift, Win and a key), magic keys
        //
        AddTriggerCheckBox(this.runOnStartupCheckBox, "Run when the program starts", 8, 8, 300);
        AddTriggerCheckBox(this.runOnHotkeyCheckBox, "Run on the hotkey", 8, 36, 300);
        AddTriggerCheckBox(this.hotkeyCtrlCheckBox, "Ctrl", 28, 60, 56);
        AddTriggerCheckBox(this.hotkeyAltCheckBox, "Alt", 88, 60, 56);
        AddTriggerCheckBox(this.hotkeyShiftCheckBox, "Shift", 148, 60, 60);
        AddTriggerCheckBox(this.hotkeyWinCheckBox, "Win", 212, 60, 56);
        AddTriggerLabel(this.label12, "Key:", 280, 62);
        this.hotkeyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        // Keys.None comes first and stands for no key.
        this.hotkeyComboBox.Items.Add(Keys.None);
        // These loops rely on Keys.A–Z, D0–D9 and F1–F12 each having consecutive values.
        for (Keys key = Keys.A; key <= Keys.Z; key++)
        {
            this.hotkeyComboBox.Items.Add(key);
        }
        for (Keys key = Keys.D0; key <= Keys.D9; key++)
        {
            this.hotkeyComboBox.Items.Add(key);
        }
        for (Keys key = Keys.F1; key <= Keys.F12; key++)
        {
            this.hotkeyComboBox.Items.Add(key);
        }
        AddTriggerControl(this.hotkeyComboBox, 320, 58, 90);
        this.hotkeyComboBox.SelectedIndexChanged += new EventHandler(this.OnTriggerSettingChanged);
        AddTriggerCheckBox(this.runOnMagicKeyCheckBox, "Run on typed keys (magic keys)", 8, 92, 300);
        AddTriggerLabel(this.label6, "Keys:", 28, 118);
        AddTriggerControl(this.magicKeysTextBox, 80, 116, 150);
        this.magicKeysTextBox.TextChanged += new EventHandler(this.OnTriggerSettingChanged);
        AddTriggerCheckBox(this.deleteMagicKeysCheckBox, "Delete the typed keys", 244, 116, 200);
        //
        // Window appears and window disappears: title and / or class, every time or only once
        //
        AddWindowTriggerControls(this.runOnWindowAppearsCheckBox, "Run when a window appears", 148, this.appearTitleCheckBox, this.appearTitleTextBox, this.appearClassCheckBox, this.appearClassTextBox, this.label10, this.appearOnlyOnceComboBox);
        // Each window block takes about 84 pixels (rows at top, top + 24 and top + 50), so
        // disappear starts at 148 + 84 = 232.
        AddWindowTriggerControls(this.runOnWindowDisappearsCheckBox, "Run when a window disappears", 232, this.disappearTitleCheckBox, this.disappearTitleTextBox, this.disappearClassCheckBox, this.disappearClassTextBox, this.label11, this.disappearOnlyOnceComboBox);
        //
        // The schedules, with add, edit and delete (buttons and the list's menu)
        //
        AddTriggerLabel(this.label7, "Schedules:", 8, 318);
        AddTriggerControl(this.scheduleList, 8, 338, 440);
        // AddTriggerControl sets only the width, so the height is set here.
        this.scheduleList.Height = 100;
        this.scheduleList.ContextMenuStrip = this.contextMenuStrip3;
        // A double-click does the same as Edit, on the selected row.
        this.scheduleList.DoubleClick += new EventHandler(this.OnEditScheduleClick);
        // The panel sits just under the list: 338 + 100 + 4 = 442.
        this.panel5.Location = new Point(8, 442);
        this.panel5.Size = new Size(440, 32);
        this.panel5.Name = "panel5";
        this.triggersPage.Controls.Add(this.panel5);
        this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem73, this.toolStripMenuItem74, this.toolStripMenuItem75 });
        Button[] scheduleButtons = { this.button1, this.button2, this.button3 };
        ToolStripMenuItem[] scheduleItems = { this.toolStripMenuItem73, this.toolStripMenuItem74, this.toolStripMenuItem75 };
        string[] scheduleTexts = { "Add...", "Edit...", "Delete" };
        EventHandler[] scheduleHandlers = { this.OnAddScheduleClick, this.OnEditScheduleClick, this.OnDeleteScheduleClick };
        // The four arrays are parallel: index i pairs a button, a menu item, a text and a handler,
        // so they must keep the same length and order. Buttons are 88 wide and 96 apart, giving x
        // = 0, 96 and 192.
        for (int i = 0; i < scheduleButtons.Length; i++)
        {
            scheduleButtons[i].Location = new Point(96 * i, 4);
            scheduleButtons[i].Size = new Size(88, 24);
            scheduleButtons[i].Text = scheduleTexts[i];
            scheduleButtons[i].Click += scheduleHandlers[i];
            this.panel5.Controls.Add(scheduleButtons[i]);
            scheduleItems[i].Text = scheduleTexts[i];
            scheduleItems[i].Click += scheduleHandlers[i];
        }
        this.triggersPage.AutoScroll = true;
        this.triggersPage.ResumeLayout(false);
        this.panel5.ResumeLayout(false);
        this.contextMenuStrip3.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private void AddWindowTriggerControls(CheckBox runOn, string text, int top, CheckBox titleEnabled, TextBox title, CheckBox classEnabled, TextBox windowClass, Label label, ComboBox once)
    {
        AddTriggerCheckBox(runOn, text, 8, top, 300);
        AddTriggerCheckBox(titleEnabled, "Title:", 28, top + 26, 70);
        AddTriggerControl(title, 100, top + 24, 200);
        title.TextChanged += new EventHandler(this.OnTriggerSettingChanged);
        AddTriggerCheckBox(classEnabled, "Class:", 28, top + 52, 70);
        AddTriggerControl(windowClass, 100, top + 50, 200);
        windowClass.TextChanged += new EventHandler(this.OnTriggerSettingChanged);
        AddTriggerLabel(label, "Run:", 314, top + 28);
        once.DropDownStyle = ComboBoxStyle.DropDownList;
        once.Items.AddRange(new object[] { "Every time", "Only once" });
        AddTriggerControl(once, 354, top + 24, 110);
        once.SelectedIndexChanged += new EventHandler(this.OnTriggerSettingChanged);
    }

    private void AddTriggerCheckBox(CheckBox box, string text, int x, int y, int width)
    {
        box.Text = text;
        AddTriggerControl(box, x, y, width);
        // Every trigger check box writes the page back to the macro when it changes.
        box.CheckedChanged += new EventHandler(this.OnTriggerSettingChanged);
    }

    private void AddTriggerLabel(Label label, string text, int x, int y)
    {
        label.Text = text;
        label.AutoSize = true;
        label.Location = new Point(x, y);
        this.triggersPage.Controls.Add(label);
    }

    private void AddTriggerControl(Control control, int x, int y, int width)
    {
        control.Location = new Point(x, y);
        control.Width = width;
        this.triggersPage.Controls.Add(control);
    }

    /// <summary>
    /// Shows the selected macro's triggers on the page (called while showingMacro is set).
    /// </summary>
    private void ShowSelectedMacroTriggers()
    {
        MacroObject macro = SelectedMacro;
        // With no macro selected, the page shows the defaults of a new MacroTriggers.
        IMacroTriggers triggers = macro == null ? new MacroTriggers() : macro.GetCloneOfTriggers();
        runOnStartupCheckBox.Checked = triggers.RunOnStartup;
        runOnHotkeyCheckBox.Checked = triggers.RunOnHotkey;
        hotkeyCtrlCheckBox.Checked = triggers.HotkeyCtrl;
        hotkeyAltCheckBox.Checked = triggers.HotkeyAlt;
        hotkeyShiftCheckBox.Checked = triggers.HotkeyShift;
        hotkeyWinCheckBox.Checked = triggers.HotkeyWin;
        // A stored key outside A–Z, 0–9 and F1–F12 is added to the list first, because setting
        // SelectedItem to a missing item leaves nothing selected. The next settings change would
        // then save the hotkey as Keys.None.
        if (!hotkeyComboBox.Items.Contains(triggers.HotkeyChar))
        {
            hotkeyComboBox.Items.Add(triggers.HotkeyChar);
        }
        hotkeyComboBox.SelectedItem = triggers.HotkeyChar;
        runOnMagicKeyCheckBox.Checked = triggers.RunOnMagicKey;
        magicKeysTextBox.Text = triggers.MagicKeys;
        deleteMagicKeysCheckBox.Checked = triggers.DeleteMagicKeys;
        runOnWindowAppearsCheckBox.Checked = triggers.RunOnWindowAppears;
        appearTitleCheckBox.Checked = triggers.WindowAppear_TitleEnabled;
        appearTitleTextBox.Text = triggers.WindowAppear_Title;
        appearClassCheckBox.Checked = triggers.WindowAppear_ClassEnabled;
        appearClassTextBox.Text = triggers.WindowAppear_Class;
        // 1 selects "Only once" and 0 selects "Every time", matching the item order in
        // AddWindowTriggerControls.
        appearOnlyOnceComboBox.SelectedIndex = triggers.WindowAppear_TriggerOnlyOnce ? 1 : 0;
        runOnWindowDisappearsCheckBox.Checked = triggers.RunOnWindowDisappears;
        disappearTitleCheckBox.Checked = triggers.WindowDisappear_TitleEnabled;
        disappearTitleTextBox.Text = triggers.WindowDisappear_Title;
        disappearClassCheckBox.Checked = triggers.WindowDisappear_ClassEnabled;
        disappearClassTextBox.Text = triggers.WindowDisappear_Class;
        disappearOnlyOnceComboBox.SelectedIndex = triggers.WindowDisappear_TriggerOnlyOnce ? 1 : 0;
        FillScheduleList(triggers);
    }

    private void FillScheduleList(IMacroTriggers triggers)
    {
        // BeginUpdate stops the list redrawing for each added row until EndUpdate.
        scheduleList.BeginUpdate();
        scheduleList.Items.Clear();
        foreach (ISchedule schedule in triggers.ScheduleTriggers.ScheduleTriggers)
        {
            scheduleList.Items.Add(schedule.ToReadableString());
        }
        scheduleList.EndUpdate();
    }

    /// <summary>
    /// Puts the page's trigger settings into the selected macro; saving the macro keeps them and
    /// hands them to the engine.
    /// </summary>
    private void OnTriggerSettingChanged(object sender, EventArgs e)
    {
        MacroObject macro = SelectedMacro;
        // Filling the page while showingMacro is set raises CheckedChanged, TextChanged and
        // SelectedIndexChanged for each control. Without this return, the first event would write
        // a half-filled page over the macro's triggers.
        if (showingMacro || macro == null)
        {
            return;
        }
        // The page's fields overwrite a clone, and the clone is handed back whole. The schedules
        // are not shown as fields, so they pass through unchanged from the clone.
        IMacroTriggers triggers = macro.GetCloneOfTriggers();
        triggers.RunOnStartup = runOnStartupCheckBox.Checked;
        triggers.RunOnHotkey = runOnHotkeyCheckBox.Checked;
        triggers.HotkeyCtrl = hotkeyCtrlCheckBox.Checked;
        triggers.HotkeyAlt = hotkeyAltCheckBox.Checked;
        triggers.HotkeyShift = hotkeyShiftCheckBox.Checked;
        triggers.HotkeyWin = hotkeyWinCheckBox.Checked;
        // Nothing selected is saved as Keys.None, the same value as the list's first item.
        triggers.HotkeyChar = hotkeyComboBox.SelectedItem == null ? Keys.None : (Keys)hotkeyComboBox.SelectedItem;
        triggers.RunOnMagicKey = runOnMagicKeyCheckBox.Checked;
        triggers.MagicKeys = magicKeysTextBox.Text;
        triggers.DeleteMagicKeys = deleteMagicKeysCheckBox.Checked;
        triggers.RunOnWindowAppears = runOnWindowAppearsCheckBox.Checked;
        triggers.WindowAppear_TitleEnabled = appearTitleCheckBox.Checked;
        triggers.WindowAppear_Title = appearTitleTextBox.Text;
        triggers.WindowAppear_ClassEnabled = appearClassCheckBox.Checked;
        triggers.WindowAppear_Class = appearClassTextBox.Text;
        // Index 1 is "Only once", the second item added in AddWindowTriggerControls. With nothing
        // selected (-1), the trigger counts as every time.
        triggers.WindowAppear_TriggerOnlyOnce = appearOnlyOnceComboBox.SelectedIndex == 1;
        triggers.RunOnWindowDisappears = runOnWindowDisappearsCheckBox.Checked;
        triggers.WindowDisappear_TitleEnabled = disappearTitleCheckBox.Checked;
        triggers.WindowDisappear_Title = disappearTitleTextBox.Text;
        triggers.WindowDisappear_ClassEnabled = disappearClassCheckBox.Checked;
        triggers.WindowDisappear_Class = disappearClassTextBox.Text;
        triggers.WindowDisappear_TriggerOnlyOnce = disappearOnlyOnceComboBox.SelectedIndex == 1;
        macro.SetTriggersFrom(triggers);
    }

    #region Schedules
    /// <summary>
    /// SelectedMacro must not be null here. The click handlers check it, but AddSchedule and
    /// DeleteSchedule are internal, so other callers must check it too.
    /// </summary>
    private void ChangeSchedules(Action<List<ISchedule>> change)
    {
        MacroObject macro = SelectedMacro;
        IMacroTriggers triggers = macro.GetCloneOfTriggers();
        change(triggers.ScheduleTriggers.ScheduleTriggers);
        macro.SetTriggersFrom(triggers);
        // The list is refilled from the same clone that was stored, so list index i is always
        // schedule i. Edit and delete rely on this to map the selected row to a schedule.
        FillScheduleList(triggers);
    }

    internal void AddSchedule(ISchedule schedule)
    {
        ChangeSchedules(schedules => schedules.Add(schedule));
    }

    internal void DeleteSchedule(int index)
    {
        // RemoveAt throws ArgumentOutOfRangeException when the index is not below the schedule
        // count.
        ChangeSchedules(schedules => schedules.RemoveAt(index));
    }

    private void OnAddScheduleClick(object sender, EventArgs e)
    {
        ScheduleSettings schedule = new ScheduleSettings();
        // The macro is checked before the dialog opens, so no schedule is edited that has nowhere
        // to go.
        if (SelectedMacro != null && EditInScheduleDialog(schedule))
        {
            AddSchedule(schedule);
        }
    }

    private void OnEditScheduleClick(object sender, EventArgs e)
    {
        int index = scheduleList.SelectedIndex;
        if (SelectedMacro == null || index < 0)
        {
            return;
        }
        ScheduleSettings schedule = new ScheduleSettings();
        // The dialog edits a copy, so Cancel leaves the macro's schedule untouched.
        schedule.CopyFrom(SelectedMacro.GetCloneOfTriggers().ScheduleTriggers.ScheduleTriggers[index]);
        if (EditInScheduleDialog(schedule))
        {
            // The index was taken before the dialog opened, and the same index is replaced after
            // it closes.
            ChangeSchedules(schedules => schedules[index] = schedule);
        }
    }

    private void OnDeleteScheduleClick(object sender, EventArgs e)
    {
        if (SelectedMacro != null && scheduleList.SelectedIndex >= 0)
        {
            DeleteSchedule(scheduleList.SelectedIndex);
        }
    }

    private bool EditInScheduleDialog(ScheduleSettings schedule)
    {
        using (ScheduleDialog dialog = new ScheduleDialog(schedule))
        {
            return dialog.ShowDialog(this) == DialogResult.OK;
        }
    }
    #endregion Schedules

    /// <summary>
    /// Runs, once as the program starts, each macro that is set to run on startup. A macro that
    /// cannot start does not keep the others from starting.
    /// </summary>
    private void RunStartupMacros()
    {
        foreach (MacroObject macro in engine.GetAllMacros())
        {
            if (macro.Triggers_RunOnStartup)
            {
                // Each macro is tried on its own, so one failure does not stop the rest of the
                // loop.
                try
                {
                    macro.Execute();
                }
                catch (Exception)
                {
                    // Already running without multiple instances, or failing to start.
                }
            }
        }
    }

    /// <summary>
    /// The window hook sends its messages (a window appeared, changed or closed) to this window
    /// under the id the engine keeps as its hook message id; they go on to the window triggers.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        // An id of 0 means no hook message is known. Checking for it keeps message 0 (WM_NULL)
        // from being passed to the engine.
        if (engine != null && engine.GetHookMessageId() != 0 && m.Msg == (int)engine.GetHookMessageId())
        {
            engine.HandleHookMessage(m.WParam, m.LParam);
            // Hook messages are handled here only, and base.WndProc never sees them.
            return;
        }
        base.WndProc(ref m);
    }
}
