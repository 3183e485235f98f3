public partial class StepResult
{
  #region Types
  /// <summary>
  /// What the run does after the step: go on, run it again, or jump.
  /// </summary>
  public enum OutcomeStatus
  {
    Proceed,
    Redo,
    JumpToBackward,
    JumpIfTrue,
    DoNotJump
  }
  #endregion // Types

  #region Fields
  private OutcomeStatus resultCode = OutcomeStatus.Proceed;
  #endregion // Fields
}
