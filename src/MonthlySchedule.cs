/*
 * Computes successive run times for a monthly rule: either fixed day numbers within chosen months,
 * or chosen weekdays at chosen positions (first to fourth, or last) within chosen months. The
 * constructor validates and copies the inputs through CheckArgs and CheckDayNumbers, sets the
 * first candidate to the start time on startingFrom, and moves it on if that is earlier than
 * startingFrom or not a matching date. IterateToNextCandidate steps forward one day, then calls
 * SearchNextMonthlyTiming month by month, and that method tests each day with IsGoodDate. When the
 * inputs are invalid, or no date matches within a year of months, the candidate becomes
 * DateTime.MaxValue and stays there.
 */
using System;

public partial class MonthlySchedule : IScheduleRule {
    // 指定した実行月の配列
    private bool[] selectedMonths;

    // 指定したnn日という月単位の日時指定配列
    private int[] dayNumbers;

    // 指定した第nn番目の何曜日かという月単位の日時指定配列
    private bool[] selectedDayOrders;

    // 指定した何曜日の実行有効フラグ配列
    private bool[] selectedDaysOfWeek;

    // 時刻を1日ずつ進めるための定数(TimeSpan)変数
    private TimeSpan oneDay;

    // 日時候補がない場合(これ以上実行のタイミングがない場合)のフラグ
    private bool noCandidate;

    // 現在の日付時刻候補
    private DateTime candidate;

    /// <summary>
    /// 日時リストでの現在の日時候補を表すプロパティ
    /// 《CurrentCandidate》
    /// 【戻 り 値】 日時リストでの現在の日時候補
    /// </summary>
    public DateTime CurrentCandidate {
        get {
            return candidate;
        }
    }

    /// <summary>
    /// 指定した月単位での実行パラメータと開始時刻、現在時刻を基に月次実行ルールのインスタンスを初期化する
    /// 《Monthly》
    ///      【関 数 名】 Monthly
    ///      【機能説明】 与えた月次実行パラメータと開始時刻、現在時刻から、開始時刻候補を生成する
    ///      【パラメータ】
    ///         monthlyType                 (I) 月次実行タイプ(毎月実行か、第nn週○曜日実行か)
    ///         monthlySelectedMonths       (I) 指定した月単位の実行間隔の指定
    ///         monthlyDayNumbers           (I) 指定したnn日という月単位の日時指定
    ///         monthlyDayOrders            (I) 指定した月単位で n（1, 2, 3, 4 or Last） 週目という指定
    ///         monthlyDayOrdersSelectedDays(I) 指定した第nn番目の何曜日かという月単位の日時指定
    ///         startTime                   (I) 指定した実行開始時刻
    ///         startingFrom                (I) 指定した開始時刻からの日付を指定
    /// </summary>
    public MonthlySchedule(ScheduleSettings.MonthlyType monthlyType, bool[] monthlySelectedMonths, String monthlyDayNumbers, bool[] monthlyDayOrders, bool[] monthlyDayOrdersSelectedDays, DateTime startTime, DateTime startingFrom) {
        selectedMonths = new bool[12];
        selectedDayOrders = new bool[5];
        selectedDaysOfWeek = new bool[7];
        oneDay = new TimeSpan(1, 0, 0, 0);

        // selectedMonthlyType must be set before the checks, because CheckArgs and CheckDayNumbers
        // both branch on it.
        selectedMonthlyType = monthlyType;
        // Wrongly sized arrays, no selected month, a DayOrder rule with no week position or no
        // weekday, or a DayNumber rule with no parsable number each leave the rule without a
        // candidate.
        noCandidate = !CheckArgs(monthlySelectedMonths, monthlyDayOrders, monthlyDayOrdersSelectedDays) || !CheckDayNumbers(monthlyDayNumbers);

        if (selectedMonthlyType != ScheduleSettings.MonthlyType.DayNumber && selectedMonthlyType != ScheduleSettings.MonthlyType.DayOrder) {
            noCandidate = true; // 月次実行タイプの引数が不正な場合は、候補なしとする
        }

        if (noCandidate) {
            candidate = DateTime.MaxValue; // 候補がない場合は MaxValue を設定
            return;
        }

        // Seconds are dropped: startingFrom 10:20:45 with a start time of 09:30 gives 09:30:00 on
        // the same date.
        candidate = new DateTime(startingFrom.Year, startingFrom.Month, startingFrom.Day, startTime.Hour, startTime.Minute, 0, 0);

        // A time before startingFrom is never used; the search starts from the next valid date.
        if (candidate < startingFrom) {
            IterateToNextCandidate();
            // IterateToNextCandidate already leaves a matching date or MaxValue, so the IsGoodDate
            // test below is skipped; an exactly equal time is kept because the test above is
            // strict.
            return;
        }

        // A start time still ahead on the startingFrom date is used only if that date itself
        // matches the rule.
        if (false == IsGoodDate(candidate)) {
            IterateToNextCandidate();
        }
    }

    /// <summary>
    /// 指定日時がルールの範囲内にあるかをチェックする
    /// 《_IsGoodDate》
    /// </summary>
    private bool IsGoodDate(DateTime date) {
        // Month is 1-based, so January maps to index 0.
        if (selectedMonths[date.Month - 1] == false) {
            return false;
        }

        switch (selectedMonthlyType) {
            case ScheduleSettings.MonthlyType.DayNumber:
                // Day numbers that no month has, such as 0 or 40, never match, and 31 matches only
                // in months that have a 31st.
                foreach (int dayNumber in dayNumbers) {
                    if (date.Day == dayNumber) {
                        return true;
                    }
                }
                return false;

            case ScheduleSettings.MonthlyType.DayOrder:
                // The weekday must be selected before its position in the month is checked.
                if (selectedDaysOfWeek[WeekdayHelper.ToIndex(date.DayOfWeek)] == false) {
                    return false;
                }

                return IsDayOrderForMonth(date);

            default:
                return false;
        }
    }

    /// <summary>
    /// 指定した日時が月最大 n（1, 2, 3, 4 or Last） 週目の何曜日的に正しいか
    /// 《_IsDayOrderForMonth()》
    /// </summary>
    private bool IsDayOrderForMonth(DateTime date) {
        // Walks every day of the date's month once, counting occurrences of its weekday up to and
        // including the date into order (0 for the first occurrence), and clearing isLast if that
        // weekday appears again later in the month.
        DateTime day = new DateTime(date.Year, date.Month, 1);
        TimeSpan step = new TimeSpan(1, 0, 0, 0);

        bool isLast = true;
        int order = -1;
        bool beforeDate = true;

        while (day.Month == date.Month) {
            if (beforeDate) {
                if (day.DayOfWeek == date.DayOfWeek) {
                    order++;
                }

                if (day.Day == date.Day) {
                    beforeDate = false;
                }
            }
            else {
                if (day.DayOfWeek == date.DayOfWeek) {
                    isLast = false;
                }
            }

            day = day + step;
        }

        // Example: in a month whose Mondays fall on the 1st, 8th, 15th, 22nd and 29th, the 22nd
        // has order 3 and is not last, so it needs selectedDayOrders[3]; the 29th has order 4 and
        // is last, so it matches only through selectedDayOrders[4].
        if (isLast) {
            // 最終週
            if (selectedDayOrders[4] == true) {
                return true;
            }
            else {
                // 最終週以外
                return (order >= 0 && order < 4 && selectedDayOrders[order]);
            }
        }
        else {
            // 月最大 n（4 or Last）未満 n（0,1,2,3）週目
            return (order >= 0 && order < 4 && selectedDayOrders[order]);
        }
    }

    /// <summary>
    /// 指定した引数が正当かどうかをチェックして機能フラグをたてる
    /// 《_ArgsChecker》
    /// 【パラメータ】
    ///  monthlySelectedMonths       (I) 指定した月単位の実行間隔の指定
    ///  monthlyDayOrders            (I) 指定した月単位で n（1, 2, 3, 4 or Last） 週目という指定
    ///  monthlyDayOrdersSelectedDays(I) 指定した第nn番目の何曜日かという月単位の日時指定
    /// </summary>
    private bool CheckArgs(bool[] monthlySelectedMonths, bool[] monthlyDayOrders, bool[] monthlyDayOrdersSelectedDays) {
        // Each array must have exactly this size; any other size fails the whole rule.
        if (monthlySelectedMonths.Length != 12 || monthlyDayOrders.Length != 5 || monthlyDayOrdersSelectedDays.Length != 7) {
            return false;
        }

        bool noMonth = true;

        for (int i = 0; i < 12; i++) {
            selectedMonths[i] = monthlySelectedMonths[i];

            if (selectedMonths[i]) {
                noMonth = false;
            }
        }

        // At least one month is required for either rule type.
        if (noMonth) {
            return false;
        }

        bool noOrder = true;

        for (int i = 0; i < 5; i++) {
            selectedDayOrders[i] = monthlyDayOrders[i];

            if (selectedDayOrders[i]) {
                noOrder = false;
            }
        }

        bool noDay = true;

        for (int i = 0; i < 7; i++) {
            selectedDaysOfWeek[i] = monthlyDayOrdersSelectedDays[i];

            if (selectedDaysOfWeek[i]) {
                noDay = false;
            }
        }

        // Week positions and weekdays are copied for both types, but only DayOrder rules require
        // at least one of each.
        if (selectedMonthlyType == ScheduleSettings.MonthlyType.DayOrder) {
            if (noOrder || noDay) {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 指定した引数が正当かどうかをチェックして機能フラグをたてる(月日単位)
    /// 《_ArgsChecker》
    /// 【パラメータ】
    ///  monthlyDayNumbers         (I) 指定したnn日という月単位の日時指定
    /// </summary>
    private bool CheckDayNumbers(String monthlyDayNumbers) {
        // Only DayNumber rules use day numbers, so other types pass without reading the string.
        if (selectedMonthlyType != ScheduleSettings.MonthlyType.DayNumber) {
            return true;
        }

        char[] separators = new char[] { ' ', '\t', ',', ';' };

        // Example: "1, 15;x 31" splits into "1", "15", "x" and "31".
        String[] tokens = monthlyDayNumbers.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        if (tokens.Length == 0) {
            return false;
        }

        int validCount = 0;
        int i;

        // The first pass counts the tokens that parse, so the array can be sized exactly; in the
        // example that count is 3.
        for (i = 0; i < tokens.Length; i++) {
            try {
                int.Parse(tokens[i]);
                validCount++;
            }
            catch (Exception) {
            }
        }

        if (validCount == 0) {
            return false;
        }

        dayNumbers = new int[validCount];
        int stored = 0;

        // The second pass parses again and stores the values in token order, skipping failures, so
        // the example gives {1, 15, 31}; range and duplicates are not checked.
        for (int j = 0; j < tokens.Length; j++) {
            try {
                dayNumbers[stored] = int.Parse(tokens[j]);

                stored++;

                if (stored >= validCount) {
                    break;
                }
            }
            catch (Exception) {
            }
        }

        return true;
    }

    /// <summary>
    /// 日時候補を新しい実行ルールに合わせて更新
    /// 《_SearchNextMonthlyTiming》
    /// 【パラメータ】 なし
    /// </summary>
    private bool SearchNextMonthlyTiming() {
        // An unselected month is skipped whole: the candidate moves to the 1st of the next month
        // at the same time, and false makes the caller try again.
        if (selectedMonths[candidate.Month - 1] == false) {
            DateTime nextMonth = candidate.AddMonths(1);
            // AddMonths clamps the day (31 January becomes the last day of February), and the day
            // is then set to 1 anyway.
            candidate = new DateTime(nextMonth.Year, nextMonth.Month, 1, nextMonth.Hour, nextMonth.Minute, nextMonth.Second);
        }
        else {
            int month = candidate.Month;

            // Scans from the candidate's day to the end of its month; on failure the candidate is
            // left on the 1st of the next month.
            while (candidate.Month == month) {
                if (IsGoodDate(candidate)) {
                    return true;
                }
                candidate = candidate + oneDay;
            }
        }

        return false;
    }

    /// <summary>
    /// 候補の採用判定フラグを立てる(次の候補を表示する)
    /// 《IterateToNextCandidate》
    /// </summary>
    public void IterateToNextCandidate() {
        // Once the rule has ended, the candidate stays at MaxValue.
        if (noCandidate) {
            return;
        }

        // Steps past the current candidate, then first searches the rest of its month.
        candidate = candidate + oneDay;
        // The short-circuit skips the search when the new day falls in an unselected month; the
        // first loop call then moves past that month.
        if (selectedMonths[candidate.Month - 1] && SearchNextMonthlyTiming()) {
            return;
        }

        // Each failed call advances exactly one month, so twelve calls cover every month of a
        // year; if none matches, for example a DayNumber rule of 30 with only February selected,
        // the rule ends.
        for (int i = 0; i < 12; i++) {
            if (SearchNextMonthlyTiming()) {
                return;
            }

            if (i == 11) {
                noCandidate = true;
                candidate = DateTime.MaxValue;
            }
        }
    }
}
