public partial class DebugEventArgs
{
  #region Types
  public enum DebugEventType
  {
    ExecutionThreadEnded
  }
  #endregion // Types

  #region Fields
  private readonly DebugEventCode code;
  #endregion // Fields
}
