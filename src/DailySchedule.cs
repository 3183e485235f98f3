using System;

/// <summary>
/// A run every N days at a fixed time of day, counted from the startingFrom date.
/// </summary>
public class DailySchedule : IScheduleRule {
    // 日時リストでの次候補の間隔
    private readonly TimeSpan interval;

    // 現在の日付時刻候補
    private DateTime candidate;

    // 日単位の間隔初期化
    private bool noCandidate;

    /// <summary>
    /// 指定した間隔と開始時刻、現在時刻を基に日隔実行ルールのインスタンスを初期化する
    /// 《DailyInterval》
    ///      【関 数 名】 DailyInterval
    ///      【機能説明】 与えた間隔と開始時刻、現在時刻から、開始時刻候補を生成する
    ///      【パラメータ】
    ///         dailyInterval   (I) n日ごとに実行という指定で、日付の間隔指定
    ///         startTime       (I) 指定した実行開始時刻
    ///         startingFrom    (I) 指定した開始時刻からの日付を指定
    /// </summary>
    public DailySchedule(int dailyInterval, DateTime startTime, DateTime startingFrom) {
        // An interval of zero or less gives no schedule; the candidate stays at MaxValue.
        if (dailyInterval <= 0) {
            noCandidate = true;
            candidate = DateTime.MaxValue;
        }
        else {
            interval = new TimeSpan(dailyInterval, 0, 0, 0);
            candidate = new DateTime(startingFrom.Year, startingFrom.Month, startingFrom.Day, startTime.Hour, startTime.Minute, 0, 0);

            // If today's time has passed, the first run is one interval later. For example, 3 days
            // at 09:00 from 10:00 on the 1st gives the 4th at 09:00.
            if (candidate <= startingFrom) {
                candidate = candidate + interval;
            }
        }
    }

    /// <summary>
    /// 日隔実行ルールでの現在の日時候補を表すプロパティ
    /// 《CurrentCandidate》
    /// 【戻 り 値】 日隔実行ルールでの現在の日時候補
    /// </summary>
    public DateTime CurrentCandidate {
        get {
            return candidate;
        }
    }

    /// <summary>
    /// 次の日時候補に最大限(次の日時候補が上限を越える場合は上限)近づける
    /// 《IterateToNextCandidate》
    /// </summary>
    public void IterateToNextCandidate() {
        // Once there is no candidate it stays at MaxValue; adding to MaxValue would throw.
        if (noCandidate != true) {
            candidate = candidate + interval;
        }
    }
}
