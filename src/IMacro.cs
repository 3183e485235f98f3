/*
 * Contract for one stored macro. It holds descriptive settings and logging switches, exchanges its
 * steps, variables and triggers through paired GetCloneOf and Set...From methods, and is saved and
 * loaded through its IMacroRepository. Several Execute overloads start runs, and per-thread
 * control calls plus MacroThreadInfo records and counts report and steer them.
 */
using System.Collections.Generic;


public interface IMacro
{
  #region Properties
  string Name{ get; set; }
  string Folder{ get; set; }
  string Notes{ get; set; }
  bool Enabled{ get; set; }
  bool AllowMultipleInstances{ get; set; }
  bool ShowStatusOnMainWindow{ get; set; }
  bool LoggingEnabled{ get; set; }
  bool LogStepStart{ get; set; }
  bool LogStepSuccess{ get; set; }
  bool LogStepFailure{ get; set; }
  bool LogDetailedInfo{ get; set; }
  #endregion // Properties
  
  #region Methods
  List<IStep> GetCloneOfSteps();
  void SetStepsFrom( List<IStep> stepList);
  Dictionary<string, string> GetCloneOfVariables();
  void SetVariablesFrom( Dictionary<string, string> variableDict);
  IMacroTriggers GetCloneOfTriggers();
  void SetTriggersFrom( IMacroTriggers triggers);
  
  bool Triggers_RunOnStartup{ get; }
  IMacroEngine MacroEngine{ get; }
  IMacroRepository Repository{ get; set; }
  
  void Execute();
  void Execute( IKeyboardState args);
  /// <summary>
  /// Overloads that take an IMacroDebugger return an IMacroThread handle; the two plain overloads
  /// return nothing.
  /// </summary>
  IMacroThread Execute( IMacroDebugger debugger);
  IMacroThread Execute( IMacroDebugger debugger, List<IStep> stepListClone, IKeyboardState args);
  IMacroThread Execute( IMacroDebugger debugger, List<int> selectedStepIndices);
  /// <summary>
  /// Each control method takes the same pair of parameters: an allThreads flag and a threadId.
  /// </summary>
  void SuspendExecution( bool allThreads, int threadId);
  void ResumeExecution( bool allThreads, int threadId);
  void StopExecution( bool allThreads, int threadId);
  void AbortExecution( bool allThreads, int threadId);
  
  /// <summary>
  /// Thread state is exposed as a linked list of MacroThreadInfo records, plus counts of executing,
  /// suspended, suspend-pending and stop-pending threads.
  /// </summary>
  LinkedList<MacroThreadInfo> MacroThreadInfos{ get; }
  bool IsThreadIdExits( int threadId);
  int ExecutingThreadCount{ get; }
  int SuspendedThreadCount{ get; }
  int SuspendPendingThreadCount{ get; }
  int StopPendingThreadCount{ get; }
  
  void Save();
  void Load();
  IMacro Clone();
  #endregion // Methods
}
