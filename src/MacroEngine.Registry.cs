using System;
using System.Collections.Generic;
using BriraVik.Exceptions.Base;
using BriraVik.Macro;

/// <summary>
/// Receives the engine's macro added, deleted and renamed messages.
/// </summary>
public delegate void MacroEventHandler(MacroMessageEventArgs macroEvent);

/// <summary>
/// The engine's state: the macros of the connected repositories, the step factory, the main
/// window, and the three trigger registries (keys, windows, schedules).
/// </summary>
public partial class MacroEngine
{
    private MacroEventHandler _addNewMacroEventSubscribers;
    private MacroEventHandler _deleteMacroEventSubscribers;
    private MacroEventHandler _renameMacroEventSubscribers;
    private readonly IMainThread _mainAppThread;
    private readonly KeyTriggerManager _keyTriggerRegistry;
    private readonly WindowTriggerManager _windowTriggerRegistry;
    private readonly MacroTriggerScheduler _scheduleTriggerRegistry;
    private readonly MacroRegistry _macroRegistry;
    private readonly IStepFactory _stepFactory;
    private readonly List<MacroRepository> _allConnectedRepos;
    private MacroRepository _writeRepository;
    private uint _hookMessageId;

    public MacroEngine(IMainThread mainAppThread)
    {
        _mainAppThread = mainAppThread;
        _macroRegistry = new MacroRegistry();
        _stepFactory = new StepFactoryRegistry();
        _allConnectedRepos = new List<MacroRepository>();
        _keyTriggerRegistry = new KeyTriggerManager(this);
        _windowTriggerRegistry = new WindowTriggerManager(this);
        _scheduleTriggerRegistry = new MacroTriggerScheduler(this);
    }

    /// <summary>
    /// The macros of all connected repositories.
    /// </summary>
    public IEnumerable<MacroObject> GetAllMacros()
    {
        return _macroRegistry.ToArray();
    }

    /// <summary>
    /// Registers the window triggers of every macro once the window hook is installed, and keeps
    /// the id of the hook's message (0 again when the hook is shut down).
    /// </summary>
    private void LoadAllTriggers(uint hookMessageId)
    {
        SetHookMessageId(hookMessageId);
        _windowTriggerRegistry.Clear();
        foreach (MacroObject macro in GetAllMacros())
        {
            _windowTriggerRegistry.AddNewMacroTriggers(macro);
        }
    }

    /// <summary>
    /// Loads every macro file of the repository and registers it with its triggers. A file that
    /// cannot be loaded is left out.
    /// </summary>
    private void AddRepositoryTriggers(MacroRepository rep)
    {
        rep.InitializeRepository();
        foreach (StringPair entry in rep.EnumerateMacroNames())
        {
            MacroObject macro = new MacroObject(this, rep, entry.First, entry.Second);
            try
            {
                macro.Load();
            }
            catch
            {
                continue;
            }
            AddMacro(macro);
        }
    }

    /// <summary>
    /// Makes a new macro in the current repository, saves it and registers it. A name that is
    /// taken is refused.
    /// </summary>
    public MacroObject CreateMacro(string folder, string name)
    {
        if (MacroExists(_writeRepository, folder, name))
        {
            throw ExceptionFactory.CreateMacroAlreadyExistsException("Another macro by name '" + name + "' already exists in this folder.");
        }
        MacroObject macro = new MacroObject(this, _writeRepository, folder, name);
        macro.Save();
        AddMacro(macro);
        return macro;
    }

    /// <summary>
    /// The main window hands on the window hook's messages (those with the hook message id): the
    /// event code (a window appeared, changed or closed) and the window.
    /// </summary>
    public void HandleHookMessage(IntPtr eventCode, IntPtr hWnd)
    {
        _windowTriggerRegistry.HandleHookMessage(eventCode, hWnd);
    }

    IMacro IMacroEngine.GetMacroByPath(string macroPath)
    {
        return GetMacroByPath(macroPath);
    }
}

/// <summary>
/// The macros known to the engine, found by repository, folder and name (folder and name ignore
/// case).
/// </summary>
public class MacroRegistry : IMacroCollection
{
    private readonly List<MacroObject> macros = new List<MacroObject>();

    public MacroObject GetMacro(IMacroRepository rep, string folder, string name)
    {
        lock (macros)
        {
            MacroObject macro = macros.Find(m => IsMacro(m, rep, folder, name));
            if (macro == null)
            {
                throw ExceptionFactory.CreateMacroNotFoundException("Macro " + folder + "\\" + name + " not found.");
            }
            return macro;
        }
    }

    IMacro IMacroCollection.GetMacro(IMacroRepository rep, string folder, string name)
    {
        return GetMacro(rep, folder, name);
    }

    public bool MacroExists(IMacroRepository rep, string folder, string name)
    {
        lock (macros)
        {
            return macros.Exists(m => IsMacro(m, rep, folder, name));
        }
    }

    public void AddNewMacro(MacroObject macro)
    {
        lock (macros)
        {
            if (macros.Exists(m => IsMacro(m, macro.Repository, macro.Folder, macro.Name)))
            {
                throw ExceptionFactory.CreateMacroAlreadyExistsException("Macro " + macro.Folder + "\\" + macro.Name + " already exists.");
            }
            macros.Add(macro);
        }
    }

    public void DeleteMacro(IMacroRepository rep, string folder, string name)
    {
        lock (macros)
        {
            macros.RemoveAll(m => IsMacro(m, rep, folder, name));
        }
    }

    public MacroObject[] ToArray()
    {
        lock (macros)
        {
            return macros.ToArray();
        }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
        return ToArray().GetEnumerator();
    }

    private static bool IsMacro(MacroObject macro, IMacroRepository rep, string folder, string name)
    {
        return macro.Repository == rep
            && macro.Folder.Equals(folder, System.StringComparison.CurrentCultureIgnoreCase)
            && macro.Name.Equals(name, System.StringComparison.CurrentCultureIgnoreCase);
    }
}
