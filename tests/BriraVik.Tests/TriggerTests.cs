using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraVik.MacroBuilder;
using Xunit;
using Kind = ScheduleSettings.ScheduleKind;

/// <summary>
/// Triggers set on the main window's Triggers page and run by the engine (startup, hotkey and
/// magic keys, window appears and disappears, schedules), ScheduleDialog, and the next run of each
/// schedule kind.
/// </summary>
public class TriggerTests
{
    static TriggerTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// A macro of one waiting step in a new folder, its triggers set on the page by setPage, saved.
    /// </summary>
    private static MacroObject TriggeredMacro(MainForm form, string name, Action setPage)
    {
        // The page edits apply to the selected macro, so they must come after its creation and
        // before the save.
        form.CreateMacro(name);
        form.SelectedMacro.SetStepsFrom(new List<IStep> { new WaitingStep() });
        setPage();
        form.SaveSelectedMacro();
        return form.SelectedMacro;
    }

    private static bool Runs(MacroObject macro)
    {
        // WaitingStep holds the run, so the count stays above zero until Release is set.
        return RunTests.Pump(() => macro.ExecutingThreadCount > 0);
    }

    /// <summary>
    /// Ends the waiting runs and deletes the macros, so that no later window finds their triggers.
    /// </summary>
    private static void Clean(MainForm form, params MacroObject[] macros)
    {
        // Release is set first, or the wait below would never see the count fall to zero.
        WaitingStep.Release.Set();
        foreach (MacroObject macro in macros)
        {
            RunTests.WaitFor(() => macro.ExecutingThreadCount == 0);
            form.Engine.DeleteMacro((MacroRepository)macro.Repository, macro.Folder, macro.Name);
        }
        // Deleting the macros keeps their triggers away from every later window, which loads all
        // saved macros.
        form.Close();
    }

    [Fact]
    public void MacroSetToRunOnStartupRunsAtTheNextStartAndItsTriggersAreKept()
    {
        MainForm form = MacroTests.OpenWindow();
        string folder = MacroTests.NewFolder(form);
        form.CreateMacro("Start");
        MacroObject macro = form.SelectedMacro;
        macro.SetVariablesFrom(new Dictionary<string, string> { { "x", "0" } });
        macro.SetStepsFrom(new List<IStep> { new SetVariableStep { Key = "x", Value = "1" } });
        macro.LoggingEnabled = true;
        Field<CheckBox>(form, "runOnStartupCheckBox").Checked = true;
        Field<CheckBox>(form, "hotkeyCtrlCheckBox").Checked = true;
        Field<ComboBox>(form, "hotkeyComboBox").SelectedItem = Keys.F9;
        Field<TextBox>(form, "magicKeysTextBox").Text = "zzq";
        Field<CheckBox>(form, "disappearClassCheckBox").Checked = true;
        Field<TextBox>(form, "disappearClassTextBox").Text = "Report*";
        Field<ComboBox>(form, "disappearOnlyOnceComboBox").SelectedIndex = 1;
        form.AddSchedule(new ScheduleSettings { Kind = Kind.Daily, DailyInterval = 3 });
        form.SaveSelectedMacro();
        form.Close();
        // The log goes to Logs, then the folder, then "Start.log".
        string log = Path.Combine(Path.Combine(Path.Combine(AppDataPaths.AppDataFolder, "Logs"), folder), "Start.log");
        // The startup macro does not run on save, only when a window is opened again.
        Assert.False(File.Exists(log));

        MainForm again = MacroTests.OpenWindow();
        RunTests.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("Macro execution started."));
        Assert.Contains("Macro execution started.", File.ReadAllText(log));
        MacroObject loaded = (MacroObject)((IMacroEngine)again.Engine).GetMacroByPath(MacroTests.MacroFile(again, folder, "Start"));
        IMacroTriggers triggers = loaded.GetCloneOfTriggers();
        // Only Ctrl was checked, so Shift stays false.
        Assert.True(triggers.RunOnStartup && triggers.HotkeyCtrl && !triggers.HotkeyShift);
        Assert.Equal(Keys.F9, triggers.HotkeyChar);
        Assert.Equal("zzq", triggers.MagicKeys);
        // Index 1 of the only-once box set once-only for disappearing, leaving appearing
        // untouched.
        Assert.True(triggers.WindowDisappear_ClassEnabled && triggers.WindowDisappear_TriggerOnlyOnce && !triggers.WindowAppear_TriggerOnlyOnce);
        Assert.Equal("Report*", triggers.WindowDisappear_Class);
        Assert.Equal(3, Assert.Single(triggers.ScheduleTriggers.ScheduleTriggers).DailyInterval);
        Clean(again, loaded);
    }

    /// <summary>
    /// Types the keys into the window: their key messages go into the program's message queue, as
    /// the display's key presses do, and are handled with the window's other messages.
    /// </summary>
    private static void Type(Control window, params Keys[] keys)
    {
        // Type.GetType returns null where these internal types are absent, and the GetMethod
        // lookup then throws.
        Type xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
        Type message = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
        MethodInfo post = xplatUI.GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), message, typeof(IntPtr), typeof(IntPtr) }, null);
        foreach (Keys key in keys)
        {
            // Posted rather than sent, so the keys are handled in queue order with the window's
            // other messages.
            post.Invoke(null, new object[] { window.Handle, Enum.ToObject(message, 0x0100), new IntPtr((int)key), IntPtr.Zero });
        }
    }

    [Fact]
    public void HotkeyAndMagicKeysTypedIntoTheWindowRunTheirMacros()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroTests.NewFolder(form);
        MacroObject hotkey = TriggeredMacro(form, "Hotkey", () =>
        {
            Field<CheckBox>(form, "runOnHotkeyCheckBox").Checked = true;
            Field<ComboBox>(form, "hotkeyComboBox").SelectedItem = Keys.F9;
        });
        MacroObject magic = TriggeredMacro(form, "Magic", () =>
        {
            Field<CheckBox>(form, "runOnMagicKeyCheckBox").Checked = true;
            Field<TextBox>(form, "magicKeysTextBox").Text = "qqx";
        });
        WaitingStep.Release.Reset();
        // "qqy" does not complete "qqx", so only F9 runs a macro here.
        Type(form, Keys.Q, Keys.Q, Keys.Y, Keys.F9);
        Assert.True(Runs(hotkey));
        Assert.Equal(0, magic.ExecutingThreadCount);
        // Only a fresh, complete "qqx" runs the magic-keys macro.
        Type(form, Keys.Q, Keys.Q, Keys.X);
        Assert.True(Runs(magic));
        Clean(form, hotkey, magic);
    }

    [Fact]
    public void HookMessagesForAWindowOfTheProgramRunTheWindowTriggers()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroTests.NewFolder(form);
        MacroObject appears = TriggeredMacro(form, "Appears", () =>
        {
            Field<CheckBox>(form, "runOnWindowAppearsCheckBox").Checked = true;
            Field<CheckBox>(form, "appearTitleCheckBox").Checked = true;
            Field<TextBox>(form, "appearTitleTextBox").Text = "Report ?";
        });
        MacroObject disappears = TriggeredMacro(form, "Disappears", () =>
        {
            Field<CheckBox>(form, "runOnWindowDisappearsCheckBox").Checked = true;
            Field<CheckBox>(form, "disappearClassCheckBox").Checked = true;
            Field<TextBox>(form, "disappearClassTextBox").Text = "form";
        });
        WaitingStep.Release.Reset();
        using (Form report = new Form { Text = "Report 1" })
        {
            report.Show();
            // WndProc is called directly, so the hook message is handled on this thread before
            // Runs checks.
            MethodInfo wndProc = typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // As the window hook sends them: 17 a window appeared, 16 it closed.
            wndProc.Invoke(form, new object[] { Message.Create(form.Handle, (int)form.Engine.GetHookMessageId(), new IntPtr(17), report.Handle) });
            // "Report ?" matches "Report 1".
            Assert.True(Runs(appears));
            Assert.Equal(0, disappears.ExecutingThreadCount);
            wndProc.Invoke(form, new object[] { Message.Create(form.Handle, (int)form.Engine.GetHookMessageId(), new IntPtr(16), report.Handle) });
            Assert.True(Runs(disappears));
        }
        Clean(form, appears, disappears);
    }

    [Fact]
    public void AWindowRetitledToTheEndOfItsTitleIsCheckedAgain()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroTests.NewFolder(form);
        MacroObject appears = TriggeredMacro(form, "Retitled", () =>
        {
            Field<CheckBox>(form, "runOnWindowAppearsCheckBox").Checked = true;
            Field<CheckBox>(form, "appearTitleCheckBox").Checked = true;
            Field<TextBox>(form, "appearTitleTextBox").Text = "Report ?";
        });
        WaitingStep.Release.Reset();
        using (Form report = new Form { Text = "Old Report 1" })
        {
            report.Show();
            MethodInfo wndProc = typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            wndProc.Invoke(form, new object[] { Message.Create(form.Handle, (int)form.Engine.GetHookMessageId(), new IntPtr(17), report.Handle) });
            // "Old Report 1" does not match "Report ?", so the pattern must cover the whole title.
            Assert.Equal(0, appears.ExecutingThreadCount);
            // 18: the window changed, here to the end of its old title.
            report.Text = "Report 1";
            wndProc.Invoke(form, new object[] { Message.Create(form.Handle, (int)form.Engine.GetHookMessageId(), new IntPtr(18), report.Handle) });
            Assert.True(Runs(appears));
        }
        Clean(form, appears);
    }

    [Fact]
    public void ScheduleOnceAMinuteAheadRunsItsMacroWhenDue()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroTests.NewFolder(form);
        // One minute ahead, so the schedule is not due while it is being registered.
        DateTime next = DateTime.Now.AddMinutes(1);
        MacroObject macro = TriggeredMacro(form, "Timed", () => form.AddSchedule(new ScheduleSettings { Kind = Kind.Once, RunOnceDate = next.Date, StartTime = next }));
        object scheduler = Field<object>(form.Engine, "_scheduleTriggerRegistry");
        // Exactly one entry belongs to "Timed".
        object due = Assert.Single(Field<IEnumerable>(scheduler, "entries").Cast<object>(),
            entry => ((IMacroUri)entry.GetType().GetProperty("MacroUri").GetValue(entry)).Name == "Timed");
        PropertyInfo runTime = due.GetType().GetProperty("RunTime");
        // Run times drop the seconds.
        Assert.Equal(new DateTime(next.Year, next.Month, next.Day, next.Hour, next.Minute, 0), runTime.GetValue(due));

        // The minute has come when the scheduler next checks the time (run times are whole minutes).
        WaitingStep.Release.Reset();
        DateTime now = DateTime.Now;
        // The entry is moved to the current minute, and CheckTime is called directly instead of
        // waiting for the scheduler's own check.
        runTime.SetValue(due, new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0));
        scheduler.GetType().GetMethod("CheckTime", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scheduler, null);
        Assert.True(Runs(macro));
        Clean(form, macro);
    }

    [Fact]
    public void ScheduleDialogRefusesAWeekWithoutWeekdayAndAnEndBeforeTheStart()
    {
        ScheduleSettings schedule = new ScheduleSettings();
        DateTime start = DateTime.Today.AddDays(10);
        List<string> refusals = new List<string>();
        ScheduleDialog dialog = new ScheduleDialog(schedule);
        // ShowDialog blocks, so the clicks run once the dialog is shown. The first two refusals
        // leave DialogResult None.
        dialog.Shown += delegate
        {
            Button ok = Field<Button>(dialog, "button2");
            ErrorProvider errors = Field<ErrorProvider>(dialog, "ep");
            Field<RadioButton>(dialog, "radOnceWeek").Checked = true;
            Field<TextBox>(dialog, "textBoxEvery1").Text = "2";
            ok.PerformClick();
            refusals.Add(dialog.DialogResult + " " + errors.GetError(Field<CheckBox>(dialog, "checkSu")));
            Field<CheckBox>(dialog, "checkFr").Checked = true;
            Field<CheckBox>(dialog, "checkStart").Checked = true;
            Field<DateTimePicker>(dialog, "dtStart").Value = start;
            Field<CheckBox>(dialog, "checkSchEnd").Checked = true;
            Field<DateTimePicker>(dialog, "dtSchEnd").Value = start.AddDays(-1);
            ok.PerformClick();
            refusals.Add(dialog.DialogResult + " " + errors.GetError(Field<DateTimePicker>(dialog, "dtSchEnd")));
            Field<DateTimePicker>(dialog, "dtSchEnd").Value = start.AddDays(30);
            // A valid end date lets OK close the dialog, which ShowDialog then returns.
            ok.PerformClick();
        };
        Assert.Equal(DialogResult.OK, dialog.ShowDialog());
        Assert.Equal(new[] { "None Choose at least one weekday.", "None The end date cannot come before the start date." }, refusals);
        Assert.Equal(Kind.Weekly, schedule.Kind);
        Assert.Equal(2, schedule.WeeklyInterval);
        // Days start on Monday, so index 4 is the Friday checked above.
        Assert.Equal(new[] { false, false, false, false, true, false, false }, schedule.WeeklySelectedDays);
        Assert.True(schedule.StartDateEnabled && schedule.EndDateEnabled);
        Assert.Equal(start, schedule.StartDate);
        Assert.Equal(start.AddDays(30), schedule.EndDate);
    }

    [Fact]
    public void EachScheduleKindGivesItsNextRun()
    {
        DateTime today = DateTime.Today;
        Assert.Equal(today.AddDays(1).AddHours(10.25), new ScheduleSettings { Kind = Kind.Once, RunOnceDate = today.AddDays(1), StartTime = today.AddHours(10.25) }.CalculateNextExecutionDateTime());
        // A Once date in the past has no next run and gives DateTime.MaxValue.
        Assert.Equal(DateTime.MaxValue, new ScheduleSettings { Kind = Kind.Once, RunOnceDate = today.AddDays(-1) }.CalculateNextExecutionDateTime());

        // Every 5 hours from midnight yesterday: the next of those hours.
        DateTime hourly = new ScheduleSettings { Kind = Kind.Hourly, HourlyInterval = 5, StartDateEnabled = true, StartDate = today.AddDays(-1) }.CalculateNextExecutionDateTime();
        Assert.True(hourly > DateTime.Now && hourly <= DateTime.Now.AddHours(5));
        // The run falls a whole number of 5-hour steps after the start.
        Assert.Equal(0, (hourly - today.AddDays(-1)).Ticks % TimeSpan.FromHours(5).Ticks);

        // Every 2 days at midnight, counted from today; none left after the end date.
        Assert.Equal(today.AddDays(2), new ScheduleSettings { Kind = Kind.Daily, DailyInterval = 2 }.CalculateNextExecutionDateTime());
        // The next candidate, today + 2, is after the end date.
        Assert.Equal(DateTime.MaxValue, new ScheduleSettings { Kind = Kind.Daily, DailyInterval = 2, EndDateEnabled = true, EndDate = today.AddDays(1) }.CalculateNextExecutionDateTime());

        // Every 2 weeks on Mondays, from a Saturday: not the Monday after, but the one a week later.
        DateTime saturday = new DateTime(today.Year + 2, 6, 1);
        while (saturday.DayOfWeek != DayOfWeek.Saturday)
        {
            saturday = saturday.AddDays(1);
        }
        ScheduleSettings weekly = new ScheduleSettings { Kind = Kind.Weekly, WeeklyInterval = 2, StartDateEnabled = true, StartDate = saturday, StartTime = today.AddHours(8) };
        weekly.WeeklySelectedDays[0] = true;
        // The Monday after the Saturday is day 2. The interval of 2 weeks moves it to day 9, at
        // 08:00.
        Assert.Equal(saturday.AddDays(9).AddHours(8), weekly.CalculateNextExecutionDateTime());

        // Monthly on days 1 and 15 of March and April, from 10 March: the 15th.
        DateTime march = new DateTime(today.Year + 2, 3, 10);
        ScheduleSettings monthly = new ScheduleSettings { Kind = Kind.Monthly, MonthlyDayNumbers = "1, 15", StartDateEnabled = true, StartDate = march };
        // Months count from 0, so indexes 2 and 3 are March and April.
        monthly.MonthlySelectedMonths[2] = monthly.MonthlySelectedMonths[3] = true;
        Assert.Equal(march.AddDays(5), monthly.CalculateNextExecutionDateTime());

        // Monthly on the last Friday of February only, from 10 March: next year's.
        DateTime lastFriday = new DateTime(today.Year + 3, 3, 1).AddDays(-1);
        while (lastFriday.DayOfWeek != DayOfWeek.Friday)
        {
            lastFriday = lastFriday.AddDays(-1);
        }
        ScheduleSettings dayOrder = new ScheduleSettings { Kind = Kind.Monthly, SelectedMonthlyType = ScheduleSettings.MonthlyType.DayOrder, StartDateEnabled = true, StartDate = march };
        // Index 1 is February. Day order 4 and weekday 4, counted from Monday, select the last
        // Friday.
        dayOrder.MonthlySelectedMonths[1] = dayOrder.MonthlyDayOrders[4] = dayOrder.MonthlyDayOrdersSelectedDays[4] = true;
        Assert.Equal(lastFriday, dayOrder.CalculateNextExecutionDateTime());
    }

    [Fact]
    public void MonthlyCandidatesComeAfterTheStartAndAfterEachOther()
    {
        // Days 1 and 15 of March and April at 08:00: from 10:00 on 15 March the first is 1 April;
        // from 06:00 it is 15 March, and the one after it 1 April.
        DateTime march = new DateTime(DateTime.Today.Year + 2, 3, 15);
        bool[] months = new bool[12];
        months[2] = months[3] = true;
        // march is 15 March, and 17 days later is 1 April.
        MonthlySchedule late = new MonthlySchedule(ScheduleSettings.MonthlyType.DayNumber, months, "1, 15", new bool[5], new bool[7], march.AddHours(8), march.AddHours(10));
        MonthlySchedule early = new MonthlySchedule(ScheduleSettings.MonthlyType.DayNumber, months, "1, 15", new bool[5], new bool[7], march.AddHours(8), march.AddHours(6));
        DateTime first = early.CurrentCandidate;
        // Each iteration must give a candidate after the current one.
        early.IterateToNextCandidate();
        Assert.Equal(new[] { march.AddDays(17).AddHours(8), march.AddHours(8), march.AddDays(17).AddHours(8) }, new[] { late.CurrentCandidate, first, early.CurrentCandidate });
    }
}
