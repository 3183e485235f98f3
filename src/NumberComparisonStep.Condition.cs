using System.Globalization;

/// <summary>
/// What the step does: it compares two numbers and opens the block of more indented steps below
/// it when the comparison holds (with Negated, when it does not); otherwise the run skips the
/// block.
/// </summary>
public partial class NumberComparisonStep
{
  /// <summary>
  /// How the first number is compared with the second.
  /// </summary>
  public enum Operator
  {
    Equal,
    NotEqual,
    Less,
    LessOrEqual,
    Greater,
    GreaterOrEqual
  }

  internal static readonly string[] Operators = { "=", "<>", "<", "<=", ">", ">=" };

  public override string Summary
  {
    get
    {
      return "Run the step block below " + (this.isEnabled ? "unless " : "if ") + this.caption + " " + Operators[(int)this.editorKind] + " " + this.subtitle + ".";
    }
  }

  /// <summary>
  /// Both values are evaluated and read as numbers in the invariant culture; one that is no
  /// number fails the step.
  /// </summary>
  public override StepResult Execute(IExecutionContext executionContext)
  {
    double first = double.Parse(executionContext.Evaluate(this.caption).Trim(), CultureInfo.InvariantCulture);
    double second = double.Parse(executionContext.Evaluate(this.subtitle).Trim(), CultureInfo.InvariantCulture);
    int order = first.CompareTo(second);
    bool[] holds = { order == 0, order != 0, order < 0, order <= 0, order > 0, order >= 0 };
    StepResult result = new StepResult();
    result.ResultCode = holds[(int)this.editorKind] != this.isEnabled ? StepResult.OutcomeStatus.Proceed : StepResult.OutcomeStatus.JumpIfTrue;
    return result;
  }
}
