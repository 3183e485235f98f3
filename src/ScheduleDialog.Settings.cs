using System;
using System.Windows.Forms;

/// <summary>
/// The schedule that ScheduleDialog edits: its controls show the schedule's settings, and OK
/// writes them back once ValidateSettings accepts them.
/// </summary>
public partial class ScheduleDialog
{
    /// <summary>
    /// "1, 15", "1;15" and tab-separated lists all split the same way; repeated separators give no
    /// empty tokens.
    /// </summary>
    private static readonly char[] dayNumberSeparators = { ' ', '\t', ',', ';' };

    private readonly ScheduleSettings schedule;

    public ScheduleDialog(ScheduleSettings schedule)
    {
        InitializeComponent();
        this.schedule = schedule;
        // The schedule keeps its interval in hours only.
        comboTimeUnit.SelectedIndex = 0;
        comboTimeUnit.Enabled = false;

        // Only a kind listed here checks a button; with none checked, SaveSettings stores the
        // schedule as Once.
        radOnce.Checked = schedule.Kind == ScheduleSettings.ScheduleKind.Once;
        radHourly.Checked = schedule.Kind == ScheduleSettings.ScheduleKind.Hourly;
        radOnceDay.Checked = schedule.Kind == ScheduleSettings.ScheduleKind.Daily;
        radOnceWeek.Checked = schedule.Kind == ScheduleSettings.ScheduleKind.Weekly;
        radOnceMonth.Checked = schedule.Kind == ScheduleSettings.ScheduleKind.Monthly;
        dtBegin.Value = schedule.StartTime;
        dtSchBegin.Value = schedule.RunOnceDate.Date;
        textBoxIn.Text = schedule.HourlyInterval.ToString();
        textBoxEvery.Text = schedule.DailyInterval.ToString();
        textBoxEvery1.Text = schedule.WeeklyInterval.ToString();
        // Seven boxes, Monday first, so WeeklySelectedDays needs at least seven entries.
        CheckBox[] weekdays = WeekdayBoxes;
        for (int i = 0; i < weekdays.Length; i++)
        {
            weekdays[i].Checked = schedule.WeeklySelectedDays[i];
        }
        SetChecked(checkedListMonths, schedule.MonthlySelectedMonths);
        radDayNumber.Checked = schedule.SelectedMonthlyType == ScheduleSettings.MonthlyType.DayNumber;
        radDayOrder.Checked = schedule.SelectedMonthlyType == ScheduleSettings.MonthlyType.DayOrder;
        textBoxDays.Text = schedule.MonthlyDayNumbers;
        SetChecked(checkedListWeeks, schedule.MonthlyDayOrders);
        SetChecked(checkedListDays, schedule.MonthlyDayOrdersSelectedDays);
        // The start-on box may already be forced on by the hourly mode.
        checkStart.Checked = checkStart.Checked || schedule.StartDateEnabled;
        dtStart.Value = schedule.StartDate.Date;
        checkSchEnd.Checked = schedule.EndDateEnabled;
        dtSchEnd.Value = schedule.EndDate.Date;
        UpdateUI();
    }

    private CheckBox[] WeekdayBoxes
    {
        // Monday first, as the schedule's weekday flags.
        get { return new CheckBox[] { checkMo, checkTu, checkWe, checkTh, checkFr, checkSa, checkSu }; }
    }

    private static void SetChecked(CheckedListBox list, bool[] flags)
    {
        // Runs over flags, so the list must have at least flags.Length items; a shorter list makes
        // SetItemChecked throw.
        for (int i = 0; i < flags.Length; i++)
        {
            list.SetItemChecked(i, flags[i]);
        }
    }

    private static void GetChecked(CheckedListBox list, bool[] flags)
    {
        for (int i = 0; i < flags.Length; i++)
        {
            flags[i] = list.GetItemChecked(i);
        }
    }

    /// <summary>
    /// Checks the settings of the chosen kind and marks each refused control: an interval must be
    /// a whole number of at least 1, a weekly schedule needs a weekday, a monthly one a month and
    /// either day numbers from 1 to 31 or a week and a weekday, and the end date cannot come
    /// before the start date.
    /// </summary>
    private bool ValidateSettings()
    {
        bool valid = true;
        // All markers are cleared first, so one left by an earlier attempt under another kind does
        // not stay.
        foreach (Control control in new Control[] { textBoxIn, textBoxEvery, textBoxEvery1, checkSu, checkedListMonths, textBoxDays, checkedListDays, dtSchEnd })
        {
            ep.SetError(control, "");
        }

        if (radHourly.Checked)
        {
            // The &= form keeps every later check running after a failure, so all refused controls
            // are marked at once.
            valid &= CheckInterval(textBoxIn);
        }
        else if (radOnceDay.Checked)
        {
            valid &= CheckInterval(textBoxEvery);
        }
        else if (radOnceWeek.Checked)
        {
            valid &= CheckInterval(textBoxEvery1);
            if (Array.TrueForAll(WeekdayBoxes, box => !box.Checked))
            {
                // The marker goes on the last weekday box and stands for the whole row.
                ep.SetError(checkSu, "Choose at least one weekday.");
                valid = false;
            }
        }
        else if (radOnceMonth.Checked)
        {
            if (checkedListMonths.CheckedItems.Count == 0)
            {
                ep.SetError(checkedListMonths, "Choose at least one month.");
                valid = false;
            }
            if (radDayNumber.Checked && !CheckDayNumbers(textBoxDays.Text))
            {
                ep.SetError(textBoxDays, "Give day numbers from 1 to 31, for example 1, 15.");
                valid = false;
            }
            if (radDayOrder.Checked && (checkedListWeeks.CheckedItems.Count == 0 || checkedListDays.CheckedItems.Count == 0))
            {
                ep.SetError(checkedListDays, "Choose at least one week and one weekday.");
                valid = false;
            }
        }

        // Dates only are compared, so an end on the start day passes; the check applies only when
        // both dates are enabled.
        if (!radOnce.Checked && checkStart.Checked && checkSchEnd.Checked && dtSchEnd.Value.Date < dtStart.Value.Date)
        {
            ep.SetError(dtSchEnd, "The end date cannot come before the start date.");
            valid = false;
        }
        return valid;
    }

    private bool CheckInterval(TextBox box)
    {
        int interval;
        // Surrounding spaces are trimmed; "0", "-2" and "1.5" are refused.
        if (!int.TryParse(box.Text.Trim(), out interval) || interval < 1)
        {
            ep.SetError(box, "Give a whole number of at least 1.");
            return false;
        }
        return true;
    }

    private static bool CheckDayNumbers(string text)
    {
        string[] tokens = text.Split(dayNumberSeparators, StringSplitOptions.RemoveEmptyEntries);
        int day = 0;
        // "1, 15" passes; "0, 32" and text holding only separators fail, since at least one token
        // is required.
        return tokens.Length > 0 && Array.TrueForAll(tokens, token => int.TryParse(token, out day) && day >= 1 && day <= 31);
    }

    /// <summary>
    /// Once the dialog is closed with OK, the schedule takes the settings shown.
    /// </summary>
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        // SaveSettings uses int.Parse, so the interval of the chosen kind must have passed
        // CheckInterval before the dialog closes with OK; otherwise it throws.
        if (DialogResult == DialogResult.OK)
        {
            SaveSettings();
        }
        base.OnFormClosed(e);
    }

    /// <summary>
    /// Only the fields of the chosen kind are written; settings of other kinds stay as they were.
    /// Start time and dates are written for every kind.
    /// </summary>
    private void SaveSettings()
    {
        if (radHourly.Checked)
        {
            schedule.Kind = ScheduleSettings.ScheduleKind.Hourly;
            schedule.HourlyInterval = int.Parse(textBoxIn.Text.Trim());
        }
        else if (radOnceDay.Checked)
        {
            schedule.Kind = ScheduleSettings.ScheduleKind.Daily;
            schedule.DailyInterval = int.Parse(textBoxEvery.Text.Trim());
        }
        else if (radOnceWeek.Checked)
        {
            schedule.Kind = ScheduleSettings.ScheduleKind.Weekly;
            schedule.WeeklyInterval = int.Parse(textBoxEvery1.Text.Trim());
            CheckBox[] weekdays = WeekdayBoxes;
            for (int i = 0; i < weekdays.Length; i++)
            {
                schedule.WeeklySelectedDays[i] = weekdays[i].Checked;
            }
        }
        else if (radOnceMonth.Checked)
        {
            schedule.Kind = ScheduleSettings.ScheduleKind.Monthly;
            schedule.SelectedMonthlyType = radDayNumber.Checked ? ScheduleSettings.MonthlyType.DayNumber : ScheduleSettings.MonthlyType.DayOrder;
            GetChecked(checkedListMonths, schedule.MonthlySelectedMonths);
            schedule.MonthlyDayNumbers = textBoxDays.Text.Trim();
            GetChecked(checkedListWeeks, schedule.MonthlyDayOrders);
            GetChecked(checkedListDays, schedule.MonthlyDayOrdersSelectedDays);
        }
        else
        {
            schedule.Kind = ScheduleSettings.ScheduleKind.Once;
            schedule.RunOnceDate = dtSchBegin.Value.Date;
        }
        schedule.StartTime = dtBegin.Value;
        schedule.StartDateEnabled = checkStart.Checked;
        schedule.StartDate = dtStart.Value.Date;
        schedule.EndDateEnabled = checkSchEnd.Checked;
        schedule.EndDate = dtSchEnd.Value.Date;
    }
}
