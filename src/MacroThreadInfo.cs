/// <summary>
/// Mutable record of one macro thread's state: execution, abort, stop, suspend and suspend-pending
/// flags, which all start false, the thread id, the current step index and the step count. Its
/// properties match the read-only ones on IMacroThread, but here each has a public setter with no
/// validation. IMacro.MacroThreadInfos returns a list of these records.
/// </summary>
public class MacroThreadInfo
{
  #region Fields
  private bool isInExecution = false;
  private bool isAbortPending = false;
  private bool isStopPending = false;
  private bool isSuspended = false;
  private bool isSuspendPending = false;
  /// <summary>
  /// The thread id has no initializer, so it is 0 until it is set.
  /// </summary>
  private int executingThreadId;
  /// <summary>
  /// The current step index is unsigned and starts at 0, while the step count is a signed int that
  /// also starts at 0.
  /// </summary>
  private uint currentStepIndex = 0;
  private int stepCount;
  #endregion // Fields

  #region Constructors
  public MacroThreadInfo()
  {
  }
  #endregion // Constructors

  #region Properties
  public bool IsInExecution
  {
    get{ return isInExecution; }
    set{ isInExecution = value; }
  }
  
  public bool IsAbortPending
  {
    get{ return isAbortPending; }
    set{ isAbortPending = value; }
  }
  
  public bool IsStopPending
  {
    get{ return isStopPending; }
    set{ isStopPending = value; }
  }
  
  public bool IsSuspended
  {
    get{ return isSuspended; }
    set{ isSuspended = value; }
  }
  
  public bool IsSuspendPending
  {
    get{ return isSuspendPending; }
    set{ isSuspendPending = value; }
  }
  
  public int ExecutingThreadId
  {
    get{ return executingThreadId; }
    set{ executingThreadId = value; }
  }
  
  public uint CurrentStepIndex
  {
    get{ return currentStepIndex; }
    set{ currentStepIndex = value; }
  }
  
  public int StepCount
  {
    get{ return stepCount; }
    set{ stepCount = value; }
  }
  #endregion // Properties
}
