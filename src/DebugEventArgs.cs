/*
 * Immutable event data for IMacroDebugger.OnDebugEvent: a DebugEventType code, the IMacroThread it
 * concerns and the index of the step to run next. The constructor sets all three, and read-only
 * properties expose them.
 */
using System;


// This class inherits from EventArgs.
public partial class DebugEventArgs : EventArgs
{
  #region Fields
  private readonly int nextStepIndex;
  private readonly IMacroThread macroThread;
  #endregion // Fields

  #region Constructors
  public DebugEventArgs( DebugEventType code, IMacroThread macroThread, int nextStepIndex)
  {
    this.code = code;
    this.macroThread = macroThread;
    this.nextStepIndex = nextStepIndex;
  }
  #endregion // Constructors
  
  #region Properties
  public DebugEventType Code
  {
    get{ return code; }
  }
  
  public IMacroThread MacroThread
  {
    get{ return macroThread; }
  }
  
  public int NextStepIndex
  {
    get{ return nextStepIndex; }
  }
  #endregion // Properties
}
