/*
 * Computes successive run times for a weekly rule: chosen weekdays at a fixed time, repeating
 * every weeklyInterval weeks. The constructor copies the weekday flags, sets the first candidate
 * to the start time on startingFrom, and moves it on when that time is not after startingFrom or
 * its weekday is not selected. IterateToNextCandidate walks forward a day at a time, jumping extra
 * weeks when it leaves a Sunday, until it reaches a selected weekday.
 */
using System;

public class WeeklySchedule : IScheduleRule {
    // 日時候補を指定した週間隔分進める変数
    private readonly TimeSpan intervalSpan;

    // 日時候補を1日進める変数
    private readonly TimeSpan oneDay;

    // 配列の要素が"true"なら、指定した実行曜日が有効を表す配列
    private bool[] selectedDays = new bool[7];

    // 現在の日付時刻候補
    private DateTime candidate;

    // 週単位の間隔初期化
    private bool noCandidate;

    /// <summary>
    /// 指定した週単位の実行パラメータと開始時刻、現在時刻を基に週次実行ルールのインスタンスを初期化する
    /// 《Weekly》
    ///      【関 数 名】 Weekly
    ///      【機能説明】 与えた週次実行パラメータと開始時刻、現在時刻から、開始時刻候補を生成する
    ///      【パラメータ】
    ///         weeklyInterval      (I) n週おきに実行という指定での週単位の間隔指定
    ///         weeklySelectedDays  (I) 指定した実行曜日の指定
    ///         startTime           (I) 指定した実行開始時刻
    ///         startingFrom        (I) 指定した開始時刻からの日付を指定
    /// </summary>
    public WeeklySchedule(int weeklyInterval, bool[] weeklySelectedDays, DateTime startTime, DateTime startingFrom) {
        bool noDay = true;

        // An array of any other length leaves noDay true, so the rule gets no candidate.
        if (weeklySelectedDays.Length == 7) {
            for (int i = 0; i < 7; i++) {
                selectedDays[i] = weeklySelectedDays[i];

                if (selectedDays[i]) {
                    noDay = false;
                }
            }
        }

        if (noDay || weeklyInterval <= 0) {
            noCandidate = true;
            candidate = DateTime.MaxValue;
            return;
        }

        // Weeks are treated as ending on Sunday, and leaving a Sunday skips weeklyInterval - 1
        // whole weeks; with an interval of 2 the span is 8 days, so Sunday the 7th goes to Monday
        // the 15th.
        intervalSpan = new TimeSpan(((weeklyInterval - 1) * 7) + 1, 0, 0, 0);
        oneDay = new TimeSpan(1, 0, 0, 0);

        candidate = new DateTime(startingFrom.Year, startingFrom.Month, startingFrom.Day, startTime.Hour, startTime.Minute, 0, 0);

        // An exactly equal time counts as already past, so it moves on.
        if (candidate <= startingFrom) {
            IterateToNextCandidate();
            return;
        }

        if (false == selectedDays[WeekdayHelper.ToIndex(candidate.DayOfWeek)]) {
            IterateToNextCandidate();
        }
    }

    /// <summary>
    /// 週次実行ルールでの現在の日時候補を表すプロパティ
    /// 《CurrentCandidate》
    /// 【戻 り 値】 週次実行ルールでの現在の日時候補
    /// </summary>
    public DateTime CurrentCandidate {
        get {
            return candidate;
        }
    }

    /// <summary>
    /// 表示候補の採用判定フラグを立てる(次の候補を表示する)
    /// 《IterateToNextCandidate》
    /// </summary>
    public void IterateToNextCandidate() {
        if (noCandidate) {
            return;
        }

        // Every step, including the long span of 7k + 1 days, moves the weekday forward by one, so
        // seven steps visit each weekday once.
        for (int i = 0; i < 7; i++) {
            if (candidate.DayOfWeek == DayOfWeek.Sunday) {
                candidate = candidate + intervalSpan;
            }
            else {
                candidate = candidate + oneDay;
            }

            if (selectedDays[WeekdayHelper.ToIndex(candidate.DayOfWeek)]) {
                return;
            }

            if (i == 6) {
                noCandidate = true;
                candidate = DateTime.MaxValue;
            }
        }
    }
}
