using System;

/// <summary>
/// A date-time rule: CurrentCandidate is the next run time, or DateTime.MaxValue when no more runs
/// are due.
/// </summary>
public interface IScheduleRule {
    /// <summary>
    /// 実行ルールでの現在の日時候補を表すプロパティ
    /// 《CurrentCandidate》
    /// 【戻 り 値】 実行ルールでの現在の日時候補
    /// </summary>
    DateTime CurrentCandidate {
        // Implementations above set this to DateTime.MaxValue when no further run exists.
        get;
    }

    /// <summary>
    /// 次の日時候補に最大限(次の日時候補が上限を越える場合は上限)近づける
    /// 《IterateToNextCandidate》
    /// 【戻 り 値】 なし
    /// </summary>
    void IterateToNextCandidate();
} // interface TimingRule
