/*
 * Handle on one macro execution. It has status flags for running, stop, suspend and abort
 * requests, the executing thread id, and lifecycle control calls. It also gives debugger access to
 * current variable copies, a setter for one variable, the current step index and the step count.
 */
using System.Security.Permissions;
using System.Collections.Generic;
using System.Windows.Forms;
using PythonEngine=IronPython.Hosting.PythonEngine;


public interface IMacroThread
{
  #region Properties
  bool IsInExecution{ get; }
  bool IsAbortPending{ get; }
  bool IsStopPending{ get; }
  bool IsSuspended{ get; }
  bool IsSuspendPending{ get; }
  int ExecutingThreadId{ get; }
  #endregion // Properties
  
  #region Methods
  void StartMacroExecution();
  void ResumeMacroExecution();
  void StopMacroExecution();
  void SuspendMacroExecution();
  void AbortMacroExecution();
  void UnbindFromDebugger();
  
  Dictionary<string, string> CurrentVariableCopies{ get; }
  void SetVariableFromDebugger( string varName, string varValue);
  uint CurrentStepIndex {get;}
  int StepCount { get; }
  #endregion // Methods
}
