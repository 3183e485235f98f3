public partial class DebugEventArgs
{
  #region Types
  public enum DebugEventType
  {
    ExecutionThreadEnded,
    BreakpointReached,
    StepExecuted
  }
  #endregion // Types

  #region Fields
  private readonly DebugEventCode code;
  #endregion // Fields
}
