using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using BriraVik.Exceptions.Base;
using BriraVik.Macro;

/// <summary>
/// A macro: its settings, initial variables, steps and triggers, kept in
/// "root\folder\name.macro" of its repository, and its runs.
/// </summary>
public class MacroObject : IMacro, IThreadEndedListener
{
    private readonly IMacroEngine macroEngine;
    private IMacroRepository repository;
    private string name;
    private string folder;
    private string notes = "";
    private bool enabled = true;
    private bool allowMultipleInstances;
    private bool showStatusOnMainWindow = true;
    private readonly LoggingOptions loggingOptions = new LoggingOptions();
    /// <summary>
    /// Steps and variables never leave or enter this object directly. Getters return copies and
    /// setters store copies, so outside edits do not reach the macro.
    /// </summary>
    private List<IStep> steps = new List<IStep>();
    private Dictionary<string, string> variables = new Dictionary<string, string>();
    /// <summary>
    /// Triggers are always copied in and out with CopyFrom, never shared.
    /// </summary>
    private readonly MacroTriggers triggers = new MacroTriggers();
    /// <summary>
    /// These are the runs in progress. Every access locks this list.
    /// </summary>
    private readonly List<MacroExecutionThread> threads = new List<MacroExecutionThread>();

    public MacroObject(IMacroEngine macroEngine, IMacroRepository repository, string folder, string name)
    {
        this.macroEngine = macroEngine;
        this.repository = repository;
        this.folder = folder;
        this.name = name;
    }

    #region Settings
    public string Name { get { return name; } set { name = value; } }
    public string Folder { get { return folder; } set { folder = value; } }
    public string Notes { get { return notes; } set { notes = value; } }
    public bool Enabled { get { return enabled; } set { enabled = value; } }
    public bool AllowMultipleInstances { get { return allowMultipleInstances; } set { allowMultipleInstances = value; } }
    public bool ShowStatusOnMainWindow { get { return showStatusOnMainWindow; } set { showStatusOnMainWindow = value; } }
    public bool LoggingEnabled { get { return loggingOptions.LoggingEnabled; } set { loggingOptions.LoggingEnabled = value; } }
    public bool LogStepStart { get { return loggingOptions.LogStepStart; } set { loggingOptions.LogStepStart = value; } }
    public bool LogStepSuccess { get { return loggingOptions.LogStepSuccess; } set { loggingOptions.LogStepSuccess = value; } }
    public bool LogStepFailure { get { return loggingOptions.LogStepFailure; } set { loggingOptions.LogStepFailure = value; } }
    public bool LogDetailedInfo { get { return loggingOptions.LogDetailedInfo; } set { loggingOptions.LogDetailedInfo = value; } }
    public IMacroEngine MacroEngine { get { return macroEngine; } }
    public IMacroRepository Repository { get { return repository; } set { repository = value; } }
    public bool Triggers_RunOnStartup { get { return triggers.RunOnStartup; } }
    #endregion Settings

    #region Content
    public List<IStep> GetCloneOfSteps()
    {
        return CloneSteps(steps);
    }

    public void SetStepsFrom(List<IStep> stepList)
    {
        steps = CloneSteps(stepList);
    }

    public Dictionary<string, string> GetCloneOfVariables()
    {
        return new Dictionary<string, string>(variables);
    }

    public void SetVariablesFrom(Dictionary<string, string> variableDict)
    {
        variables = new Dictionary<string, string>(variableDict);
    }

    public IMacroTriggers GetCloneOfTriggers()
    {
        MacroTriggers clone = new MacroTriggers();
        clone.CopyFrom(triggers);
        return clone;
    }

    public void SetTriggersFrom(IMacroTriggers source)
    {
        triggers.CopyFrom(source);
    }

    private static List<IStep> CloneSteps(List<IStep> source)
    {
        List<IStep> clone = new List<IStep>();
        foreach (IStep step in source)
        {
            clone.Add(step.Clone());
        }
        return clone;
    }

    public IMacro Clone()
    {
        // A clone shares the engine and repository and copies everything else.
        MacroObject clone = new MacroObject(macroEngine, repository, folder, name);
        clone.notes = notes;
        clone.enabled = enabled;
        clone.allowMultipleInstances = allowMultipleInstances;
        clone.showStatusOnMainWindow = showStatusOnMainWindow;
        clone.LoggingEnabled = LoggingEnabled;
        clone.LogStepStart = LogStepStart;
        clone.LogStepSuccess = LogStepSuccess;
        clone.LogStepFailure = LogStepFailure;
        clone.LogDetailedInfo = LogDetailedInfo;
        clone.steps = CloneSteps(steps);
        clone.variables = new Dictionary<string, string>(variables);
        clone.triggers.CopyFrom(triggers);
        return clone;
    }
    #endregion Content

    #region Running
    public void Execute()
    {
        // Each run gets its own copy of the steps, so editing the macro during a run does not
        // change what runs.
        Execute(null, CloneSteps(steps), null);
    }

    public void Execute(IKeyboardState args)
    {
        Execute(null, CloneSteps(steps), args);
    }

    public IMacroThread Execute(IMacroDebugger debugger)
    {
        return Execute(debugger, CloneSteps(steps), null);
    }

    public IMacroThread Execute(IMacroDebugger debugger, List<int> selectedStepIndices)
    {
        List<IStep> selected = new List<IStep>();
        foreach (int index in selectedStepIndices)
        {
            // Indices must lie within steps, or this throws. The list order becomes the run order,
            // and a repeated index runs that step twice.
            selected.Add(steps[index].Clone());
        }
        return Execute(debugger, selected, null);
    }

    /// <summary>
    /// Starts a run of the given steps on its own thread. A second run while one is going is
    /// refused unless the macro allows multiple instances.
    /// </summary>
    public IMacroThread Execute(IMacroDebugger debugger, List<IStep> stepListClone, IKeyboardState args)
    {
        MacroExecutionThread thread;
        lock (threads)
        {
            // The check and the add happen under one lock, so two starts at the same time cannot
            // both pass the single-instance test.
            if (!allowMultipleInstances && threads.Count > 0)
            {
                throw ExceptionFactory.CreateMultipleInstanceException("Macro " + name + " is already running and does not allow multiple instances.");
            }
            MacroExecutionContext context = new MacroExecutionContext(new ResourceLocation(repository, folder, name),
                repository.RootUrl, folder, name, stepListClone.Count,
                showStatusOnMainWindow ? macroEngine.MainAppThread : null, loggingOptions);
            foreach (KeyValuePair<string, string> variable in variables)
            {
                // Every run starts from the macro's stored initial variables.
                context.InitialVariables[variable.Key] = variable.Value;
            }
            thread = new MacroExecutionThread(context, stepListClone, args, debugger, debugger != null);
            threads.Add(thread);
            ThreadTracker.Track(thread, this);
        }
        // The run is started after the lock is released.
        thread.StartMacroExecution();
        return thread;
    }

    public void ThreadEnded(IMacroThread thread)
    {
        lock (threads)
        {
            // The thread must be a MacroExecutionThread or the cast throws. A thread that is not
            // in the list is ignored.
            threads.Remove((MacroExecutionThread)thread);
        }
    }

    private List<MacroExecutionThread> SelectThreads(bool allThreads, int threadId)
    {
        // Matches are copied under the lock, so callers act on them without holding it.
        List<MacroExecutionThread> selected = new List<MacroExecutionThread>();
        lock (threads)
        {
            foreach (MacroExecutionThread thread in threads)
            {
                if (allThreads || thread.ExecutingThreadId == threadId)
                {
                    selected.Add(thread);
                }
            }
        }
        // With allThreads false, an id that matches no run throws. With allThreads true, an empty
        // list is returned.
        if (!allThreads && selected.Count == 0)
        {
            throw ExceptionFactory.CreateInvalidThreadIdException("No run of macro " + name + " has the thread id " + threadId + ".");
        }
        return selected;
    }

    public void SuspendExecution(bool allThreads, int threadId)
    {
        foreach (MacroExecutionThread thread in SelectThreads(allThreads, threadId))
        {
            thread.SuspendMacroExecution();
        }
    }

    public void ResumeExecution(bool allThreads, int threadId)
    {
        foreach (MacroExecutionThread thread in SelectThreads(allThreads, threadId))
        {
            thread.ResumeMacroExecution();
        }
    }

    public void StopExecution(bool allThreads, int threadId)
    {
        foreach (MacroExecutionThread thread in SelectThreads(allThreads, threadId))
        {
            thread.StopMacroExecution();
        }
    }

    public void AbortExecution(bool allThreads, int threadId)
    {
        foreach (MacroExecutionThread thread in SelectThreads(allThreads, threadId))
        {
            thread.AbortMacroExecution();
        }
    }

    public LinkedList<MacroThreadInfo> MacroThreadInfos
    {
        get
        {
            LinkedList<MacroThreadInfo> infos = new LinkedList<MacroThreadInfo>();
            // threadId is ignored when allThreads is true.
            foreach (MacroExecutionThread thread in SelectThreads(true, 0))
            {
                MacroThreadInfo info = new MacroThreadInfo();
                info.IsInExecution = thread.IsInExecution;
                info.IsAbortPending = thread.IsAbortPending;
                info.IsStopPending = thread.IsStopPending;
                info.IsSuspended = thread.IsSuspended;
                info.IsSuspendPending = thread.IsSuspendPending;
                info.ExecutingThreadId = thread.ExecutingThreadId;
                info.CurrentStepIndex = thread.CurrentStepIndex;
                info.StepCount = thread.StepCount;
                infos.AddLast(info);
            }
            return infos;
        }
    }

    public bool IsThreadIdExits(int threadId)
    {
        lock (threads)
        {
            return threads.Exists(thread => thread.ExecutingThreadId == threadId);
        }
    }

    public int ExecutingThreadCount
    {
        get { lock (threads) { return threads.Count; } }
    }

    public int SuspendedThreadCount
    {
        get { lock (threads) { return threads.FindAll(thread => thread.IsSuspended).Count; } }
    }

    public int SuspendPendingThreadCount
    {
        // Suspended runs are counted as well as runs with a suspend pending.
        get { lock (threads) { return threads.FindAll(thread => thread.IsSuspended || thread.IsSuspendPending).Count; } }
    }

    public int StopPendingThreadCount
    {
        get { lock (threads) { return threads.FindAll(thread => thread.IsStopPending).Count; } }
    }
    #endregion Running

    #region Persistence
    /// <summary>
    /// Writes the macro file through the repository.
    /// </summary>
    public void Save()
    {
        XmlDocument document = new XmlDocument();
        XmlElement root = document.CreateElement("Macro");
        document.AppendChild(root);
        AddElement(root, "Notes", notes);
        // bool.ToString writes True or False, which Load reads back with bool.Parse.
        AddElement(root, "Enabled", enabled.ToString());
        AddElement(root, "AllowMultipleInstances", allowMultipleInstances.ToString());
        AddElement(root, "ShowStatus", showStatusOnMainWindow.ToString());
        XmlElement logging = AddElement(root, "Logging", "");
        logging.SetAttribute("Enabled", LoggingEnabled.ToString());
        logging.SetAttribute("StepStart", LogStepStart.ToString());
        logging.SetAttribute("StepSuccess", LogStepSuccess.ToString());
        logging.SetAttribute("StepFailure", LogStepFailure.ToString());
        logging.SetAttribute("DetailedInfo", LogDetailedInfo.ToString());
        XmlElement variablesElement = AddElement(root, "Variables", "");
        foreach (KeyValuePair<string, string> variable in variables)
        {
            XmlElement variableElement = AddElement(variablesElement, "Variable", variable.Value);
            variableElement.SetAttribute("Name", variable.Key);
        }
        XmlElement stepsElement = AddElement(root, "Steps", "");
        foreach (IStep step in steps)
        {
            XmlElement stepElement = AddElement(stepsElement, "Step", "");
            // The id is how Load recreates the step through the step factory.
            stepElement.SetAttribute("Id", step.UniqueId.ToString());
            step.Save(stepElement);
        }
        triggers.Save(AddElement(root, "Triggers", ""));

        // The document is complete before the output stream is opened, so a step whose Save throws
        // leaves nothing written.
        using (Stream stream = repository.GetOutputStream(folder, name))
        {
            document.Save(stream);
        }
    }

    /// <summary>
    /// Reads the macro file through the repository; steps are made by the engine's step factory.
    /// </summary>
    public void Load()
    {
        XmlDocument document = new XmlDocument();
        // Without a resolver, external resources named in the file are not fetched.
        document.XmlResolver = null;
        // Whitespace is preserved so that a value made only of spaces survives. The query below
        // then strips the formatting.
        document.PreserveWhitespace = true;
        using (Stream stream = repository.GetInputStream(folder, name))
        {
            document.Load(stream);
        }
        // A value made of spaces is kept; the indentation Save writes between elements, and the
        // line break it writes inside an element of empty text, is dropped.
        foreach (XmlNode indentation in document.SelectNodes("//text()[normalize-space() = ''][../* or contains(., '\n')]").Cast<XmlNode>().ToList())
        {
            // The nodes are collected into a list first, so removing them does not disturb the
            // enumeration.
            indentation.ParentNode.RemoveChild(indentation);
        }
        XmlElement root = document.DocumentElement;
        // Every element Save writes is required. A missing one fails with a
        // NullReferenceException.
        notes = root["Notes"].InnerText;
        // bool.Parse accepts only true or false, in any case, and throws on anything else.
        enabled = bool.Parse(root["Enabled"].InnerText);
        allowMultipleInstances = bool.Parse(root["AllowMultipleInstances"].InnerText);
        showStatusOnMainWindow = bool.Parse(root["ShowStatus"].InnerText);
        XmlElement logging = root["Logging"];
        LoggingEnabled = bool.Parse(logging.GetAttribute("Enabled"));
        LogStepStart = bool.Parse(logging.GetAttribute("StepStart"));
        LogStepSuccess = bool.Parse(logging.GetAttribute("StepSuccess"));
        LogStepFailure = bool.Parse(logging.GetAttribute("StepFailure"));
        LogDetailedInfo = bool.Parse(logging.GetAttribute("DetailedInfo"));
        // Variables and steps are replaced, not merged. A repeated variable name keeps the last
        // value.
        variables = new Dictionary<string, string>();
        // Every child must be an element, or the cast in the loop throws.
        foreach (XmlElement variableElement in root["Variables"].ChildNodes)
        {
            variables[variableElement.GetAttribute("Name")] = variableElement.InnerText;
        }
        steps = new List<IStep>();
        foreach (XmlElement stepElement in root["Steps"].ChildNodes)
        {
            // The id must parse as an int and be one the engine's step factory can build.
            IStep step = macroEngine.StepFactory.CreateStep(int.Parse(stepElement.GetAttribute("Id")));
            step.Load(stepElement);
            steps.Add(step);
        }
        triggers.Load(root["Triggers"]);
    }

    private static XmlElement AddElement(XmlElement parent, string elementName, string text)
    {
        XmlElement element = parent.OwnerDocument.CreateElement(elementName);
        element.InnerText = text;
        parent.AppendChild(element);
        return element;
    }
    #endregion Persistence

    /// <summary>
    /// Matches a window title or class against a pattern in which * stands for any text and ?
    /// for one character, ignoring case.
    /// </summary>
    public static bool Compare(string pattern, string text)
    {
        // Escape turns * and ? into \* and \?, which are then swapped for their regex forms, and
        // everything else matches literally. For example, "a*b?" becomes "^a.*b.$", which must
        // match the whole text.
        string expression = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        // Null text is treated as empty.
        return Regex.IsMatch(text ?? "", expression, RegexOptions.IgnoreCase);
    }
}
