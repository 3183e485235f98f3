using System;
using System.Collections.Generic;

/// <summary>
/// The window-appears and window-disappears triggers of the macros, fed by the window hook.
/// </summary>
public partial class WindowTriggerManager
{
    private uint hookMessageId;
    private IntPtr currentWindow;
    private string currentTitle;
    private string currentClass;
    private readonly IMacroEngine macroEngine;
    private readonly LinkedList<WindowAppearTrigger> windowAppearTriggers;
    private readonly LinkedList<WindowDisappearTrigger> windowDisappearTriggers;

    /// <summary>
    /// Registers a message name unique to this hook and returns its message id (0 on failure).
    /// </summary>
    private uint RegisterHookMessage(string messageName)
    {
        // The same name gives the same id in every process of the session, so the hook and this
        // manager agree on it. Valid ids lie in 0xC000 through 0xFFFF.
        return User32.RegisterWindowMessage(messageName);
    }

    public void AddNewMacroTriggers(IMacro macroObject)
    {
        // The triggers are read once, from a clone. Later changes to the macro are not seen until
        // it is added again.
        IMacroTriggers triggers = macroObject.GetCloneOfTriggers();
        // The location identifies the macro that a trigger runs.
        IMacroUri uri = new ResourceLocation(macroObject.Repository, macroObject.Folder, macroObject.Name);
        // A macro can have both kinds; each gets its own trigger object and shares the same
        // location.
        if (triggers.RunOnWindowAppears)
        {
            windowAppearTriggers.AddLast(new WindowAppearTrigger(uri, macroEngine, triggers.WindowAppear_TitleEnabled, triggers.WindowAppear_Title,
                triggers.WindowAppear_ClassEnabled, triggers.WindowAppear_Class, triggers.WindowAppear_TriggerOnlyOnce));
        }
        if (triggers.RunOnWindowDisappears)
        {
            windowDisappearTriggers.AddLast(new WindowDisappearTrigger(uri, macroEngine, triggers.WindowDisappear_TitleEnabled, triggers.WindowDisappear_Title,
                triggers.WindowDisappear_ClassEnabled, triggers.WindowDisappear_Class, triggers.WindowDisappear_TriggerOnlyOnce));
        }
    }

    /// <summary>
    /// Checks the triggers against a window the main program hands in, as for a window that
    /// appeared.
    /// </summary>
    public void BindToWindow(IntPtr hWindow, IntPtr hTargetProcess)
    {
        // hTargetProcess takes no part in the check.
        CheckNewWindow(hWindow);
    }

    private partial class WindowEntry
    {
        public IntPtr Handle;
        public string Title;
    }

    private partial class WindowAppearTrigger
    {
        private readonly List<WindowEntry> entries;
        private readonly List<IntPtr> firedHandles;
        public readonly IMacroUri identity;
        private readonly bool titleEnabled;
        private readonly string windowTitle;
        private readonly bool classEnabled;
        private readonly string windowClass;
        private readonly bool triggerOnce;
        private readonly IMacroEngine macroEngine;
    }

    private partial class WindowDisappearTrigger
    {
        private readonly List<IntPtr> matchedHandles;
        private readonly List<IntPtr> firedHandles;
        public readonly IMacroUri identity;
        private readonly bool titleEnabled;
        private readonly string windowTitle;
        private readonly bool classEnabled;
        private readonly string windowClass;
        private readonly bool triggerOnce;
        private readonly IMacroEngine macroEngine;
    }
}

/// <summary>
/// Title and class of a top-level window.
/// </summary>
public class WindowInfo
{
    private readonly IntPtr handle;

    public WindowInfo(IntPtr handle)
    {
        this.handle = handle;
    }

    public string GetWindowTitle()
    {
        System.Text.StringBuilder text = new System.Text.StringBuilder(512);
        // GetWindowText copies at most Capacity - 1 characters, so longer titles are cut to 511.
        User32.GetWindowText(handle, text, text.Capacity);
        return text.ToString();
    }

    public string GetWindowClass()
    {
        System.Text.StringBuilder text = new System.Text.StringBuilder(256);
        // Class names are at most 256 characters long, so this buffer holds them apart from the
        // terminating null.
        User32.GetClassName(handle, text, text.Capacity);
        return text.ToString();
    }
}
