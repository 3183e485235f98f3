using System;

/// <summary>
/// What the step does: it compares two texts and opens the block of more indented steps below it
/// when the comparison holds (with Negated, when it does not); otherwise the run skips the block.
/// MatchCase matches case; Description, when given, is the step's summary.
/// </summary>
public partial class TextComparisonStep
{
  /// <summary>
  /// How the text is compared with the second text.
  /// </summary>
  public enum Operator
  {
    EqualTo,
    Contains,
    StartsWith,
    EndsWith
  }

  internal static readonly string[] Operators = { "is", "contains", "starts with", "ends with" };

  public override string Summary
  {
    get
    {
      if (!string.IsNullOrEmpty(this.description))
      {
        return this.description;
      }
      return "Run the step block below " + (this.visible ? "unless" : "if") + " \"" + this.name + "\" " + Operators[(int)this.variant] + " \"" + this.subtitle + "\".";
    }
  }

  public override StepResult Execute(IExecutionContext executionContext)
  {
    string text = executionContext.Evaluate(this.name ?? "");
    string part = executionContext.Evaluate(this.subtitle ?? "");
    StringComparison comparison = this.active ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
    bool[] holds = { string.Equals(text, part, comparison), text.IndexOf(part, comparison) >= 0, text.StartsWith(part, comparison), text.EndsWith(part, comparison) };
    StepResult result = new StepResult();
    result.ResultCode = holds[(int)this.variant] != this.visible ? StepResult.OutcomeStatus.Proceed : StepResult.OutcomeStatus.JumpIfTrue;
    return result;
  }
}
