public partial class MonthlySchedule {
    // The monthly mode: day numbers, or the nth weekday of the month
    private ScheduleSettings.MonthlyType selectedMonthlyType;
}
