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
  /// <summary>
  /// Readonly, so it is assigned only in a constructor and stays fixed afterwards.
  /// </summary>
  private readonly DebugEventType code;
  #endregion // Fields
}
