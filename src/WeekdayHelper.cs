using System;

/// <summary>
/// Maps a weekday to its place in the seven-day selection arrays, which run Monday (0) to Sunday (6).
/// </summary>
public static class WeekdayHelper {
    public static int ToIndex(DayOfWeek day) {
        // DayOfWeek counts Sunday as 0, so shifting by six days moves Monday to 0 and Sunday to 6.
        return ((int)day + 6) % 7;
    }
}
