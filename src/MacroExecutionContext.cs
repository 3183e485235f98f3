/*
 * Holds the state of one macro run and the per-run resources it owns. The constructor records the
 * macro's identity and step count, starts the thread id at -1 and creates empty variable,
 * child-macro and resource dictionaries. Logging stays off until InitializeLogger turns it on, and
 * Dispose releases the Python engine if set, the logger and each IDisposable left in the loop,
 * browser and FTP dictionaries. Macro variables live in the Python engine's Globals and are read
 * and written after quote stripping. Status updates go to the main thread as messages, throttled
 * to one per 500 ms unless forced.
 */
using System;

using System.Collections;

using System.Collections.Generic;







using IronPython;

using IronPython.Runtime;

using IronPython.Hosting;






using BriraVik.Exceptions;

using BriraVik.Exceptions.Base;


using BriraVik.Common;



  /// <summary>

  /// This class holds the state of a single macro execution and all its associated operations.

  /// </summary>

  public partial class MacroExecutionContext : IExecutionContext, IDisposable

  {

    #region MacroInitializers

    //Constructor.

    public MacroExecutionContext(IMacroUri macroUri, string repositoryRootUrl, string macroFolder, string macroName, int totalStepCount, IMainThread mainAppThread, ILoggingOptions loggingOptions )

    {

      // Guards the executing thread id and the stop-pending flag; the getters and
      // SetStopExecutionPendingFlag take this lock so other threads can read both values.
      _syncObjExecutingThreadId             = new object();

      // -1 means no thread is assigned yet; the ExecutingThreadId setter accepts a value only
      // while the field still holds -1.
      _executingThreadId                    = -1;

      _macroUri                             = macroUri;

      _repositoryRootUrl                    = repositoryRootUrl;

      _macroFolder                          = macroFolder;

      _macroName                            = macroName;

      _totalStepCount                       = totalStepCount;

      _mainAppThread                        = mainAppThread;

      _initialVariables                     = new Dictionary<string, string>();

      _childMacroStack                      = new Stack<string>();

      _loopStateHolders                     = new Dictionary<string, IDisposable>();

      _inetExplorerInstances                = new Dictionary<string, IDisposable>();

      _ftpConnections                       = new Dictionary<string, IDisposable>();

      _loggingOptions                       = loggingOptions;

      // The logger is created but not opened here; IsLoggerDisabled stays true, so every Log
      // method returns early until InitializeLogger succeeds.
      _logger                               = new MacroLogger(macroUri);

      IsLoggerDisabled             = true;

    }



    //Public method to clean up unused resources.

    public void Dispose()

    {

      // Each resource group has its own try block, so a failure in one stage does not stop the
      // later ones, and Dispose itself never throws.
      try

      {

        //Dispose Python Engine

        if (_pythonEngine != null)

        {

          DiscardPythonEngine();

        }

      }

      catch

      {

      }



      try

      {

        //Dispose logger

        if (_logger != null)

        {

          _logger.Dispose();

          // The field is nulled and logging is disabled together, so any Log call after Dispose
          // returns before touching the null logger.
          _logger = null;

          IsLoggerDisabled = true;
        }

      }

      catch

      {

      }



      try

      {

        //Dispose all created loop state pointers

        foreach (KeyValuePair<string, IDisposable> kvp in _loopStateHolders)

        {

          // A per-entry try keeps one failing Dispose from skipping the remaining entries in the
          // dictionary.
          try

          {

            kvp.Value.Dispose();

          }

          catch

          {

          }

        }



        // Clearing happens after the loop, because changing a Dictionary during foreach would
        // throw.
        _loopStateHolders.Clear();

      }

      catch

      {

      }



      //Dispose all created Internet Explorer instances

      try

      {

        //Dispose all created Internet Explorer handlers

        foreach (KeyValuePair<string, IDisposable> kvp in _inetExplorerInstances)

        {

          try

          {

            kvp.Value.Dispose();

          }

          catch

          {

          }

        }



        _inetExplorerInstances.Clear();

      }

      catch

      {

      }


      try
      {

      //Dispose all created FTP instances

        //Dispose all created FTP handlers

        foreach (KeyValuePair<string, IDisposable> kvp in _ftpConnections)
        {

          try
          {

            kvp.Value.Dispose();

          }

          catch

          {

          }
        }


        _ftpConnections.Clear();

      }

      catch

      {

      }

    }



    /// <summary>
    /// Callers must check _pythonEngine for null first, as Dispose does. Once nulled, AddVariable
    /// and SetVariable return without doing anything and GetVariable throws.
    /// </summary>
    private void DiscardPythonEngine()

    {

      _pythonEngine.Dispose();

      _pythonEngine = null;

    }

    #endregion MacroInitializers



    #region Accessors

    public PythonEngine PythonEngine

    {

      get

      {

        return _pythonEngine;

      }

    }



    public IMacroUri MacroUri

    {

      get

      {

        return _macroUri;

      }

    }



    public string MacroName

    {

      get

      {

        return _macroName;

      }

    }



    public string MacroFolder

    {

      get

      {

        return _macroFolder;

      }

    }



    public string RepositoryRootUrl

    {

      get

      {

        return _repositoryRootUrl;

      }

    }



    public IMainThread MainAppThread

    {

      get

      {

        return _mainAppThread;

      }

    }


    #endregion Accessors


    #region Progress

    public void UpdateStatusOnMainWindow(string info, int progress, bool forceUpdate)

    {

      // TickCount is in milliseconds; unchecked int subtraction still gives the elapsed time when
      // the counter wraps around.
      int tickCount = Environment.TickCount;


      //GUI frequent updates would slow execution down.
      if (!forceUpdate && (tickCount - _uiLastUpdateTickCount < 500))
      {

        // Example: last update at 10000 and now 10300 gives 300 < 500, so the update is dropped
        // unless forced; at 10600 it goes through.
        return;

      }


      // The timestamp is recorded before sending, so a send that throws still starts a new 500 ms
      // window.
      _uiLastUpdateTickCount = tickCount;


      try

      {

        // The message carries the current thread id, read under the lock through
        // ExecutingThreadId.
        MacroMessageEventArgs msg = new MacroMessageEventArgs(MacroMessageEventArgs.MessageType.UPDATE_MACRO_EXECUTION_STATUS,ExecutingThreadId);

        msg.StatusText = info;

        msg.Level      = progress;

        // Any failure to send is swallowed, so a status update can be lost but never interrupts
        // the macro.
        MainAppThread.SendMessageToMainThread(msg);

      }

      catch

      {

      }

    }

    #endregion Progress



    #region Variables

    /// <summary>
    /// Returned by reference; callers change it directly.
    /// </summary>
    public Dictionary<string,string> InitialVariables

    {

      get

      {

        return _initialVariables;

      }

    }


    public Stack<string> ChildMacroStack
    {

      get

      {

        return _childMacroStack;

      }

    }


    /// <summary>
    /// Entries that callers add here, to IEInstances and to FTPInstances are disposed and cleared
    /// by Dispose.
    /// </summary>
    public Dictionary<string, IDisposable> LoopStateHolders
    {

      get

      {

        return _loopStateHolders;

      }

    }



    public Dictionary<string, IDisposable> IEInstances
    {

      get

      {

        return _inetExplorerInstances;

      }

    }

    public Dictionary<string, IDisposable> FTPInstances
    {

      get

      {

        return _ftpConnections;

      }

    }


    #endregion Variables



    #region ExecutionSequence

    public int ExecutingThreadId
    {

      get {

        int threadId;

        lock (_syncObjExecutingThreadId)
        {

          threadId = _executingThreadId;

        }

        return threadId;
      }

      set {

        // Once the id is anything other than -1, every further set throws, whatever the new value
        // is.
        if (_executingThreadId != -1)
        {

          throw ExceptionFactory.CreateMacroThreadException("A previously created thread is still purging.\nLikely cause is failure of macro to stop execution in given timeout.\nPlease try again after couple of seconds.\nIf you are constantly getting this message check HELP");

        }

        lock (_syncObjExecutingThreadId)
        {

          _executingThreadId = value;

        }

      }
    }



    public void SetStopExecutionPendingFlag()
    {
      lock (_syncObjExecutingThreadId)
      {
        // Only ever set to true here; nothing shown here clears it.
        _isStopExecutionPending = true;
      }
    }


    public bool IsStopExecutionPending
    {
      get
      {
        bool isStopExecutionPending;

        lock (_syncObjExecutingThreadId)
        {
          isStopExecutionPending = _isStopExecutionPending;
        }

        return isStopExecutionPending;
      }
    }


    /// <summary>
    /// Unlike the thread id, the step index and the failure flag are read and written without the
    /// lock.
    /// </summary>
    public uint CurrentStepIndex
    {

      get

      {

        return _currentStepIndex;

      }


      set

      {

        _currentStepIndex = value;

      }

    }



    public int TotalStepCount
    {

      get

      {

        return _totalStepCount;

      }

    }


    public bool IsLastStepFailed
    {

      get

      {

        return _isLastStepFailed;

      }


      set

      {

        _isLastStepFailed = value;

      }

    }

    #endregion ExecutionSequence


    #region PythonSupport

    public void AddVariable(string varName, string varValue)
    {
      // With no engine, the call does nothing rather than failing.
      if (_pythonEngine == null)
      {
        return;
      }

      // A duplicate name throws instead of overwriting; a null value is stored as an empty string.
      if (_pythonEngine.Globals.ContainsKey(varName))
      {
        throw ExceptionFactory.CreateVariableException("A Variable by the name '" + varName + "' already exists.");
      }

      _pythonEngine.Globals.Add(varName, varValue ?? string.Empty);
    }



    public void SetVariable(string varName, string varValue)
    {
      if (_pythonEngine == null)
      {
        return;
      }

      // The name is normalised in stages: trim, remove the list marker pair, then remove
      // surrounding double quotes. Example: '  "count" ' trims to '"count"', whose length 7 is
      // over 2, so it becomes 'count'.
      string varNameTrimmed = varName.Trim();

      // A name picked from a step editor's variable list comes wrapped in the list's marker, which
      // is taken off as the run thread's debugger path does.
      string marker = StringDecoder.Decode("ᒍ");
      // Substring drops one character from each end. The length test keeps a bare marker pair from
      // being reduced to an empty name.
      if (varNameTrimmed.Length > 2 && varNameTrimmed.StartsWith(marker) && varNameTrimmed.EndsWith(marker))
      {
        varNameTrimmed = varNameTrimmed.Substring(1, varNameTrimmed.Length - 2);
      }

      // A quote at only one end throws. A name of exactly two quote characters has nothing between
      // them, so it throws an invalid format error.
      if (varNameTrimmed.StartsWith("\""))
      {
        if (!varNameTrimmed.EndsWith("\""))
        {
          throw ExceptionFactory.CreateMMDBaseException("Failed to process '" + @"""" + "' in the name of the variable.\nPlease use @@<variable name> to refer to a variable.");
        }
        else if (varNameTrimmed.Length > 2)
        {
          varNameTrimmed = varNameTrimmed.Substring(1, varNameTrimmed.Length-2);
        }
        else
        {
          throw ExceptionFactory.CreateMMDBaseException("Invalid format of the variable '" + varNameTrimmed + "'");
        }
      }
      else if (varNameTrimmed.EndsWith("\""))
      {
        if (!varNameTrimmed.StartsWith("\""))
        {
          throw ExceptionFactory.CreateMMDBaseException("Failed to process '" + @"""" + @"""" + "' in the name of the variable.\nPlease use @@<variable name>@@ to refer to a variable.");
        }
        else if (varNameTrimmed.Length > 2)
        {
          varNameTrimmed = varNameTrimmed.Substring(1, varNameTrimmed.Length - 2);
        }
        else
        {
          throw ExceptionFactory.CreateMMDBaseException("Invalid format of the variable '" + varNameTrimmed + "'");
        }
      }

      // Setting never creates a variable; the name must already exist in Globals, for example
      // through AddVariable.
      if (!_pythonEngine.Globals.ContainsKey(varNameTrimmed))
      {
        throw ExceptionFactory.CreateVariableException("Variable '" + varNameTrimmed + "' is not defined. Please define the variable in VariableGrid");
      }


      if (varValue != null)
      {
        _pythonEngine.Globals[varNameTrimmed] = varValue;
      }
      else
      {
        _pythonEngine.Globals[varNameTrimmed] = string.Empty;
      }
    }



    /// <summary>
    /// Unlike SetVariable, this throws when no engine exists and strips only quotes, not the list
    /// marker.
    /// </summary>
    public string GetVariable(string varName)
    {
      if (_pythonEngine == null)
      {
        throw ExceptionFactory.CreateVariableException("Variable '" + varName + "' can't be read at this time as Python engine has not been started.");
      }

      string varNameTrimmed = varName.Trim();

      if (varNameTrimmed.StartsWith("\""))
      {
        if (!varNameTrimmed.EndsWith("\""))
        {
          throw ExceptionFactory.CreateMMDBaseException("Failed to process '" + @"""" + "' in the name of the variable.\nPlease use @@<variable name> to refer to a variable.");
        }
        else if (varNameTrimmed.Length > 2)
        {
          varNameTrimmed = varNameTrimmed.Substring(1, varNameTrimmed.Length - 2);
        }
        else
        {
          throw ExceptionFactory.CreateMMDBaseException("Invalid format of the variable '" + varNameTrimmed + "'");
        }
      }
      else if (varNameTrimmed.EndsWith("\""))
      {
        if (!varNameTrimmed.StartsWith("\""))
        {
          throw ExceptionFactory.CreateMMDBaseException("Failed to process '" + @"""" + @"""" + "' in the name of the variable.\nPlease use @@<variable name>@@ to refer to a variable.");
        }
        else if (varNameTrimmed.Length > 2)
        {
          varNameTrimmed = varNameTrimmed.Substring(1, varNameTrimmed.Length - 2);
        }
        else
        {
          throw ExceptionFactory.CreateMMDBaseException("Invalid format of the variable '" + varNameTrimmed + "'");
        }
      }

      if (!_pythonEngine.Globals.ContainsKey(varNameTrimmed))
      {
        throw ExceptionFactory.CreateVariableException("Variable '" + varNameTrimmed + "' is not defined. Please define the variable in VariableGrid");
      }

      // The stored object is turned into text with ToString, so non-string values put in by Python
      // come back in their string form.
      return _pythonEngine.Globals[varNameTrimmed].ToString();
    }

    #endregion PythonSupport



    #region LogSystem

    public void InitializeLogger()
    {
      try
      {
        // Logging turns on only when the options allow it and OpenLogger leaves the logger open;
        // every other path, including an exception, keeps it disabled.
        if (_loggingOptions.LoggingEnabled)
        {
          _logger.OpenLogger();
          if (_logger.IsLoggerOpen)
          {
            IsLoggerDisabled = false;
          }
          else
          {
            IsLoggerDisabled = true;
          }
        }
        else
        {
          IsLoggerDisabled = true;
        }
      }
      catch
      {
        //Since logging is not absolutely compulsory do not raise the exception.
        IsLoggerDisabled = true;
      }
    }



    public ILoggingOptions LoggingOptions
    {

      get

      {
        return _loggingOptions;
      }

    }



    /// <summary>
    /// LogFatal, LogStartup, LogExecutionEnd and LogEssentialInfo write whenever the logger is
    /// enabled; the step and detailed variants also need their own option flag set.
    /// </summary>
    public void LogFatal(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      _logger.LogMessage(message);
    }


    public void LogStartup(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      _logger.LogMessage(message);
    }


    public void LogExecutionEnd(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      _logger.LogMessage(message);
    }


    public void LogStepStart(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      // Step-start messages also need LogStepStart in the logging options, which are read on each
      // call.
      if (_loggingOptions.LogStepStart)
      {
        _logger.LogMessage(message);
      }
    }


    public void LogStepFailure(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      if (_loggingOptions.LogStepFailure)
      {
        _logger.LogMessage(message);
      }
    }


    public void LogStepSuccess(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      if (_loggingOptions.LogStepSuccess)
      {
        _logger.LogMessage(message);
      }
    }


    public void LogEssentialInfo(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      _logger.LogMessage(message);
    }


    /// <summary>
    /// Detailed messages are written only when the logger is enabled and LogDetailedInfo is set.
    /// </summary>
    public void LogDetailedInfo(string message)
    {
      if (IsLoggerDisabled)
      {
        return;
      }
      if (_loggingOptions.LogDetailedInfo)
      {
        _logger.LogMessage(message);
      }
    }

    #endregion LogSystem
  }
