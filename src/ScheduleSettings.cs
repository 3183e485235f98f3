using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using BriraVik.Exceptions.Base;

/// <summary>
/// One schedule trigger as ScheduleDialog edits it: the kind of schedule and the settings of every
/// kind. Only the settings of the selected kind are used; the others are kept so that switching the
/// kind back and forth in the dialog loses nothing.
/// </summary>
public class ScheduleSettings : ISchedule {
    /// <summary>
    /// How a monthly schedule picks its days: by day number, or by the nth (or last) weekday.
    /// </summary>
    public enum MonthlyType {
        DayNumber,
        DayOrder
    }

    /// <summary>
    /// The schedule kinds of ScheduleDialog: once, every N hours, every N days, every N weeks on
    /// weekdays, and monthly.
    /// </summary>
    public enum ScheduleKind {
        Once,
        Hourly,
        Daily,
        Weekly,
        Monthly
    }

    private static readonly string[] dayOrderNames = { "first", "second", "third", "fourth", "last" };

    private ScheduleKind kind = ScheduleKind.Once;
    private MonthlyType selectedMonthlyType = MonthlyType.DayNumber;
    private DateTime startTime = DateTime.Today;
    private DateTime runOnceDate = DateTime.Today;
    private int hourlyInterval = 1;
    private int dailyInterval = 1;
    private int weeklyInterval = 1;

    // Monday is index 0 and Sunday index 6, as WeekdayHelper.ToIndex gives.
    private readonly bool[] weeklySelectedDays = new bool[7];
    private readonly bool[] monthlySelectedMonths = new bool[12];
    private string monthlyDayNumbers = "";
    private readonly bool[] monthlyDayOrders = new bool[5];
    private readonly bool[] monthlyDayOrdersSelectedDays = new bool[7];
    private bool startDateEnabled;
    private DateTime startDate = DateTime.Today;
    private bool endDateEnabled;
    private DateTime endDate = DateTime.Today;

    public ScheduleKind Kind {
        get { return kind; }
        set { kind = value; }
    }

    public MonthlyType SelectedMonthlyType {
        get { return selectedMonthlyType; }
        set { selectedMonthlyType = value; }
    }

    /// <summary>
    /// Only the hour and minute are used.
    /// </summary>
    public DateTime StartTime {
        get { return startTime; }
        set { startTime = value; }
    }

    /// <summary>
    /// Only the date is used; the time of the run is StartTime.
    /// </summary>
    public DateTime RunOnceDate {
        get { return runOnceDate; }
        set { runOnceDate = value; }
    }

    public int HourlyInterval {
        get { return hourlyInterval; }
        set { hourlyInterval = value; }
    }

    public int DailyInterval {
        get { return dailyInterval; }
        set { dailyInterval = value; }
    }

    public int WeeklyInterval {
        get { return weeklyInterval; }
        set { weeklyInterval = value; }
    }

    public bool[] WeeklySelectedDays {
        get { return weeklySelectedDays; }
    }

    public bool[] MonthlySelectedMonths {
        get { return monthlySelectedMonths; }
    }

    public string MonthlyDayNumbers {
        get { return monthlyDayNumbers; }
        set { monthlyDayNumbers = value ?? ""; }
    }

    /// <summary>
    /// First, second, third, fourth and last.
    /// </summary>
    public bool[] MonthlyDayOrders {
        get { return monthlyDayOrders; }
    }

    public bool[] MonthlyDayOrdersSelectedDays {
        get { return monthlyDayOrdersSelectedDays; }
    }

    public bool StartDateEnabled {
        get { return startDateEnabled; }
        set { startDateEnabled = value; }
    }

    public DateTime StartDate {
        get { return startDate; }
        set { startDate = value; }
    }

    public bool EndDateEnabled {
        get { return endDateEnabled; }
        set { endDateEnabled = value; }
    }

    /// <summary>
    /// The last day on which a run may happen.
    /// </summary>
    public DateTime EndDate {
        get { return endDate; }
        set { endDate = value; }
    }

    /// <summary>
    /// The next run after the present moment, or DateTime.MaxValue when no run is left.
    /// </summary>
    public DateTime CalculateNextExecutionDateTime() {
        DateTime now = DateTime.Now;
        DateTime next;

        // ScheduleDialog disables the start and end dates for a one-time run, so they do not apply.
        if (kind == ScheduleKind.Once) {
            return new OneTimeSchedule(runOnceDate, startTime).CurrentCandidate;
        }

        // A start date still ahead makes the search begin at its midnight.
        DateTime startingFrom = now;
        if (startDateEnabled && startDate.Date > now) {
            startingFrom = startDate.Date;
        }

        switch (kind) {
            case ScheduleKind.Hourly:
                next = NextHourlyRun(now);
                break;

            case ScheduleKind.Daily:
                next = new DailySchedule(dailyInterval, startTime, startingFrom).CurrentCandidate;
                break;

            case ScheduleKind.Weekly:
                next = new WeeklySchedule(weeklyInterval, weeklySelectedDays, startTime, startingFrom).CurrentCandidate;
                break;

            case ScheduleKind.Monthly:
                next = CreateMonthlySchedule(startingFrom).CurrentCandidate;
                break;

            default:
                return DateTime.MaxValue;
        }

        if (endDateEnabled && next != DateTime.MaxValue && next.Date > endDate.Date) {
            return DateTime.MaxValue;
        }

        return next;
    }

    private MonthlySchedule CreateMonthlySchedule(DateTime startingFrom) {
        return new MonthlySchedule(selectedMonthlyType, monthlySelectedMonths, monthlyDayNumbers, monthlyDayOrders, monthlyDayOrdersSelectedDays, startTime, startingFrom);
    }

    /// <summary>
    /// Runs fall every HourlyInterval hours from the start time on the start date (on today when no
    /// start date is set), so a restart of the program keeps them in step.
    /// </summary>
    private DateTime NextHourlyRun(DateTime now) {
        if (hourlyInterval <= 0) {
            return DateTime.MaxValue;
        }

        DateTime firstDay = startDateEnabled ? startDate.Date : now.Date;
        DateTime first = firstDay.AddHours(startTime.Hour).AddMinutes(startTime.Minute);

        if (first > now) {
            return first;
        }

        long intervalTicks = TimeSpan.FromHours(hourlyInterval).Ticks;
        long passedIntervals = (now - first).Ticks / intervalTicks + 1;

        return first.AddTicks(passedIntervals * intervalTicks);
    }

    public void Save(XmlElement root) {
        WriteText(root, "Kind", kind.ToString());
        WriteText(root, "MonthlyType", selectedMonthlyType.ToString());
        WriteText(root, "StartTime", XmlConvert.ToString(startTime, XmlDateTimeSerializationMode.Unspecified));
        WriteText(root, "RunOnceDate", XmlConvert.ToString(runOnceDate, XmlDateTimeSerializationMode.Unspecified));
        WriteText(root, "HourlyInterval", XmlConvert.ToString(hourlyInterval));
        WriteText(root, "DailyInterval", XmlConvert.ToString(dailyInterval));
        WriteText(root, "WeeklyInterval", XmlConvert.ToString(weeklyInterval));
        WriteText(root, "WeeklySelectedDays", FlagsToText(weeklySelectedDays));
        WriteText(root, "MonthlySelectedMonths", FlagsToText(monthlySelectedMonths));
        WriteText(root, "MonthlyDayNumbers", monthlyDayNumbers);
        WriteText(root, "MonthlyDayOrders", FlagsToText(monthlyDayOrders));
        WriteText(root, "MonthlyDayOrdersSelectedDays", FlagsToText(monthlyDayOrdersSelectedDays));
        WriteText(root, "StartDateEnabled", XmlConvert.ToString(startDateEnabled));
        WriteText(root, "StartDate", XmlConvert.ToString(startDate, XmlDateTimeSerializationMode.Unspecified));
        WriteText(root, "EndDateEnabled", XmlConvert.ToString(endDateEnabled));
        WriteText(root, "EndDate", XmlConvert.ToString(endDate, XmlDateTimeSerializationMode.Unspecified));
    }

    /// <summary>
    /// A setting whose element is missing keeps its current value.
    /// </summary>
    public void Load(XmlElement root) {
        string text;

        try {
            if ((text = ReadText(root, "Kind")) != null) {
                kind = (ScheduleKind)Enum.Parse(typeof(ScheduleKind), text);
            }
            if ((text = ReadText(root, "MonthlyType")) != null) {
                selectedMonthlyType = (MonthlyType)Enum.Parse(typeof(MonthlyType), text);
            }
            if ((text = ReadText(root, "StartTime")) != null) {
                startTime = XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
            }
            if ((text = ReadText(root, "RunOnceDate")) != null) {
                runOnceDate = XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
            }
            if ((text = ReadText(root, "HourlyInterval")) != null) {
                hourlyInterval = XmlConvert.ToInt32(text);
            }
            if ((text = ReadText(root, "DailyInterval")) != null) {
                dailyInterval = XmlConvert.ToInt32(text);
            }
            if ((text = ReadText(root, "WeeklyInterval")) != null) {
                weeklyInterval = XmlConvert.ToInt32(text);
            }
            if ((text = ReadText(root, "WeeklySelectedDays")) != null) {
                TextToFlags(text, weeklySelectedDays);
            }
            if ((text = ReadText(root, "MonthlySelectedMonths")) != null) {
                TextToFlags(text, monthlySelectedMonths);
            }
            if ((text = ReadText(root, "MonthlyDayNumbers")) != null) {
                monthlyDayNumbers = text;
            }
            if ((text = ReadText(root, "MonthlyDayOrders")) != null) {
                TextToFlags(text, monthlyDayOrders);
            }
            if ((text = ReadText(root, "MonthlyDayOrdersSelectedDays")) != null) {
                TextToFlags(text, monthlyDayOrdersSelectedDays);
            }
            if ((text = ReadText(root, "StartDateEnabled")) != null) {
                startDateEnabled = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "StartDate")) != null) {
                startDate = XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
            }
            if ((text = ReadText(root, "EndDateEnabled")) != null) {
                endDateEnabled = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "EndDate")) != null) {
                endDate = XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
            }
        }
        catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException) {
            throw ExceptionFactory.CreateInvalidValueException("Invalid schedule setting: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// The kind and monthly type are copied too when the source is a ScheduleSettings. The flag
    /// arrays are copied element by element, so the two schedules share nothing.
    /// </summary>
    public void CopyFrom(ISchedule source) {
        ScheduleSettings settings = source as ScheduleSettings;

        if (settings != null) {
            kind = settings.kind;
            selectedMonthlyType = settings.selectedMonthlyType;
        }

        startTime = source.StartTime;
        runOnceDate = source.RunOnceDate;
        hourlyInterval = source.HourlyInterval;
        dailyInterval = source.DailyInterval;
        weeklyInterval = source.WeeklyInterval;
        Array.Copy(source.WeeklySelectedDays, weeklySelectedDays, weeklySelectedDays.Length);
        Array.Copy(source.MonthlySelectedMonths, monthlySelectedMonths, monthlySelectedMonths.Length);
        MonthlyDayNumbers = source.MonthlyDayNumbers;
        Array.Copy(source.MonthlyDayOrders, monthlyDayOrders, monthlyDayOrders.Length);
        Array.Copy(source.MonthlyDayOrdersSelectedDays, monthlyDayOrdersSelectedDays, monthlyDayOrdersSelectedDays.Length);
        startDateEnabled = source.StartDateEnabled;
        startDate = source.StartDate;
        endDateEnabled = source.EndDateEnabled;
        endDate = source.EndDate;
    }

    /// <summary>
    /// A one-line English description, for example "Every 2 weeks on Monday, Friday at 09:30, from
    /// 2024-05-01".
    /// </summary>
    public string ToReadableString() {
        string time = startTime.ToString("HH:mm", CultureInfo.InvariantCulture);
        string at = " at " + time;
        string text;

        switch (kind) {
            case ScheduleKind.Once:
                return "Once on " + FormatDate(runOnceDate) + at;

            case ScheduleKind.Hourly:
                text = "Every " + CountOf(hourlyInterval, "hour") + " from " + time;
                break;

            case ScheduleKind.Daily:
                text = "Every " + CountOf(dailyInterval, "day") + at;
                break;

            case ScheduleKind.Weekly:
                text = "Every " + CountOf(weeklyInterval, "week") + " on " + JoinSelected(weeklySelectedDays, WeekdayName) + at;
                break;

            case ScheduleKind.Monthly:
                if (selectedMonthlyType == MonthlyType.DayNumber) {
                    text = "Monthly on day " + monthlyDayNumbers;
                }
                else {
                    text = "Monthly on the " + JoinSelected(monthlyDayOrders, i => dayOrderNames[i]) + " " + JoinSelected(monthlyDayOrdersSelectedDays, WeekdayName);
                }
                if (Array.IndexOf(monthlySelectedMonths, false) < 0) {
                    text += " of every month" + at;
                }
                else {
                    text += " of " + JoinSelected(monthlySelectedMonths, i => CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(i + 1)) + at;
                }
                break;

            default:
                return kind.ToString();
        }

        if (startDateEnabled) {
            text += ", from " + FormatDate(startDate);
        }
        if (endDateEnabled) {
            text += ", until " + FormatDate(endDate);
        }

        return text;
    }

    private static string FormatDate(DateTime date) {
        return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    private static string CountOf(int count, string unit) {
        return count == 1 ? unit : count.ToString(CultureInfo.InvariantCulture) + " " + unit + "s";
    }

    private static string WeekdayName(int index) {
        // Index 0 is Monday; DayOfWeek counts from Sunday.
        return ((DayOfWeek)((index + 1) % 7)).ToString();
    }

    private static string JoinSelected(bool[] flags, Func<int, string> nameOf) {
        List<string> names = new List<string>();

        for (int i = 0; i < flags.Length; i++) {
            if (flags[i]) {
                names.Add(nameOf(i));
            }
        }

        return names.Count > 0 ? string.Join(", ", names) : "none";
    }

    // Flag arrays are written as one character per flag, "1" for set and "0" for clear.
    private static string FlagsToText(bool[] flags) {
        char[] text = new char[flags.Length];

        for (int i = 0; i < flags.Length; i++) {
            text[i] = flags[i] ? '1' : '0';
        }

        return new string(text);
    }

    private static void TextToFlags(string text, bool[] flags) {
        for (int i = 0; i < flags.Length; i++) {
            flags[i] = i < text.Length && text[i] == '1';
        }
    }

    private static void WriteText(XmlElement root, string name, string value) {
        XmlElement element = root.OwnerDocument.CreateElement(name);
        element.InnerText = value;
        root.AppendChild(element);
    }

    private static string ReadText(XmlElement root, string name) {
        XmlElement element = root[name];
        return element == null ? null : element.InnerText;
    }
}
