using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using IronPython.Hosting;

/// <summary>
/// The state of one run and its variables.
/// </summary>
public partial class MacroExecutionContext
{
    private readonly object _syncObjExecutingThreadId;
    private int _executingThreadId;
    private readonly IMacroUri _macroUri;
    private readonly string _repositoryRootUrl;
    private readonly string _macroFolder;
    private readonly string _macroName;
    private readonly int _totalStepCount;
    private readonly IMainThread _mainAppThread;
    private readonly Dictionary<string, string> _initialVariables;
    private readonly Stack<string> _childMacroStack;
    private readonly Dictionary<string, IDisposable> _loopStateHolders;
    private readonly Dictionary<string, IDisposable> _inetExplorerInstances;
    private readonly Dictionary<string, IDisposable> _ftpConnections;
    private readonly ILoggingOptions _loggingOptions;
    private ILogger _logger;
    private PythonEngine _pythonEngine;
    private int _uiLastUpdateTickCount;
    private bool _isStopExecutionPending;
    private uint _currentStepIndex;
    private bool _isLastStepFailed;

    /// <summary>
    /// True while nothing is written to the macro's log file.
    /// </summary>
    public bool IsLoggerDisabled { get; set; }

    /// <summary>
    /// Starts the Python engine whose globals hold the run's variables, beginning with the
    /// macro's initial variables.
    /// </summary>
    public void InitializePythonEngine()
    {
        _pythonEngine = new PythonEngine();
        foreach (KeyValuePair<string, string> variable in _initialVariables)
        {
            _pythonEngine.Globals[variable.Key] = variable.Value;
        }
    }

    /// <summary>
    /// Replaces each variable reference @@name@@ in the input with the variable's value. A name
    /// that is not a variable throws.
    /// </summary>
    public string Evaluate(string input)
    {
        if (input == null)
        {
            return null;
        }
        return Regex.Replace(input, "@@(.+?)@@", match => GetVariable(match.Groups[1].Value));
    }
}
