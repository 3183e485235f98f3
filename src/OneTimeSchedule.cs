using System;

/// <summary>
/// Fires once only: after its time has passed, the candidate becomes DateTime.MaxValue for good.
/// </summary>
public class OneTimeSchedule : IScheduleRule {
    // 現在の日付時刻候補
    private DateTime candidate;

    // 候補の採用判定フラグ
    private bool done;

    /// <summary>
    /// 指定した実行日時と開始時刻を基に日次定期実行ルールのインスタンスを初期化する
    /// 《DailyTime》
    ///      【関 数 名】 DailyTime
    ///      【機能説明】 与えた実行日と開始時刻から、開始時刻候補を作成して、
    ///                  現在の日時から実行日時候補が過去か、今日で時刻が現在時刻以前(秒以前)であれば
    ///                  採用判定フラグを立て(マクロ実行予定がある)、
    ///                  それ以外は採用判定フラグを寝かせる(マクロ実行予定はない)
    ///      【パラメータ】
    ///         dateToRun (I)指定した実行日
    ///         timeToRun (I)指定した実行開始時刻
    /// </summary>
    public OneTimeSchedule(DateTime dateToRun, DateTime timeToRun) {
        // Seconds are dropped, so 10:30:45 becomes 10:30:00.
        candidate = new DateTime(dateToRun.Year, dateToRun.Month, dateToRun.Day, timeToRun.Hour, timeToRun.Minute, 0);

        // A time at or before now is treated as already due, so no run is scheduled.
        if (candidate <= DateTime.Now) {
            done = true;
            candidate = DateTime.MaxValue;
        }
    }

    /// <summary>
    /// 日次実行ルールでの現在の日時候補を表すプロパティ
    /// 《CurrentCandidate》
    /// 【戻 り 値】 日次実行ルールでの現在の日時候補
    /// </summary>
    public DateTime CurrentCandidate {
        get {
            return candidate;
        }
    }

    /// <summary>
    /// 候補の採用判定フラグを立てる(次の候補を表示する)
    /// 《IterateToNextCandidate》
    /// </summary>
    public void IterateToNextCandidate() {
        // Moves to MaxValue only once the candidate has passed; calling it earlier leaves the
        // future time in place.
        if (false == done && candidate <= DateTime.Now) {
            done = true;
            candidate = DateTime.MaxValue;
        }
    }
}
