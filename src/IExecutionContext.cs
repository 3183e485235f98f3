using System;
using System.Security.Permissions;
using System.Collections;
using System.Collections.Generic;
using PythonEngine=IronPython.Hosting.PythonEngine;


/// <summary>
/// State shared by all steps during one run, passed to IStep.Execute.
/// </summary>
public interface IExecutionContext
{
  #region Properties
  int ExecutingThreadId
  {
    get;
    set;
  }
  #endregion // Properties
  
  #region Methods
  /// <summary>
  /// Steps call this to ask that the run end; they cannot end it directly.
  /// </summary>
  void SetStopExecutionPendingFlag();
  
  /// <summary>
  /// Gets a boolean value that determines whether macro execution needs to be terminated or not.
  /// </summary>
  bool IsStopExecutionPending
  {
    get;
  }
  
  /// <summary>
  /// Set up the Python engine before steps use PythonEngine.
  /// </summary>
  void InitializePythonEngine();
  /// <summary>
  /// Disposing the context should release the holders listed below.
  /// </summary>
  void Dispose();
  
  // Properties common to all steps, commonly used by their Execute methods.
  string MacroName
  {
    get;
  }
  
  string MacroFolder
  {
    get;
  }
  
  string RepositoryRootUrl
  {
    get;
  }

  IMacroUri MacroUri
  {
    get;
  }
  
  /// <summary>
  /// Stack of child macro names, which can help detect nested calls.
  /// </summary>
  Stack<string> ChildMacroStack
  {
    get;
  }
  
  PythonEngine PythonEngine
  {
    get;
  }
  
  IMainThread MainAppThread
  {
    get;
  }
  
  /// <summary>
  /// With forceUpdate set, the main window is updated even if it would otherwise skip the update.
  /// </summary>
  void UpdateStatusOnMainWindow( string info, int progress, bool forceUpdate);
  
  uint CurrentStepIndex
  {
    get;
  }

  int TotalStepCount
  {
    get;
  }

  /// <summary>
  /// Lets a later step react to the previous step's failure.
  /// </summary>
  bool IsLastStepFailed
  {
    get;
    set;
  }
  
  /// <summary>
  /// Variable values as they stood when the run began.
  /// </summary>
  Dictionary<string, string> InitialVariables
  {
    get;
  }
  
  /// <summary>
  /// Adds a new variable; SetVariable changes an existing one.
  /// </summary>
  void AddVariable( string varName, string varValue);
  void SetVariable( string varName, string varValue);
  string GetVariable( string varName);
  /// <summary>
  /// Replaces variable references in the input with their current values.
  /// </summary>
  string Evaluate( string input);
  
  /// <summary>
  /// Keyed holders of disposable objects kept between steps, such as loop state and open sessions.
  /// </summary>
  Dictionary<string, IDisposable> LoopStateHolders
  {
    get;
  }
  
  Dictionary<string, IDisposable> IEInstances
  {
    get;
  }
  
  Dictionary<string, IDisposable> FTPInstances
  {
    get;
  }
  #endregion // Methods

  #region Logging

  #region Properties
  /// <summary>
  /// Gets the current MacroIDE's logging options.
  /// </summary>
  ILoggingOptions LoggingOptions
  {
    get;
  }
  #endregion // Properties

  #region Methods
  /// <summary>
  /// Initializes this macro's logger.
  /// </summary>
  void InitializeLogger();

  /// <summary>
  /// Logs the message to the macro's logging file if Fatal flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogFatal( string message );

  /// <summary>
  /// Logs the message to the macro's logging file if StartupLog flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogStartup( string message );

  /// <summary>
  /// Logs the message to the macro's logging file if ExecutionEndLog flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogExecutionEnd( string message );

  /// <summary>
  /// Logs the message to the macro's logging file if StepStart flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogStepStart( string message );

  /// <summary>
  /// Logs the message to the macro's logging file if StepFailure flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogStepFailure( string message );

  /// <summary>
  /// Logs the message to the macro's logging file if StepSuccess flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogStepSuccess( string message );

  /// <summary>
  /// Logs the message to the macro's logging file if EssentialInfo flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogEssentialInfo( string message );

  /// <summary>
  /// Logs the message to the macro's logging file if DetailedInfo flag is enabled.
  /// </summary>
  /// <param name="message">The message to be logged.</param>
  void LogDetailedInfo( string message );
  #endregion
  #endregion
}
