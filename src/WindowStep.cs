using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using BriraVik.Exceptions.Base;
using BriraVik.Win32Api;

/// <summary>
/// What the window steps 12001, 12002, 12004 and 12007 share: the window they act on, found by
/// its title and class (patterns in which * stands for any text and ? for one character, variable
/// references evaluated) or, when neither is ticked, the foreground window; an operation with up
/// to two values; and a variable that takes what the step reads. They are edited in
/// WindowStepEditor.
/// </summary>
public abstract class WindowStep : MarkedSettingsStep
{
    [SaveInApply] protected bool useTitle;
    [SaveInApply] protected string windowTitle = "";
    [SaveInApply] protected bool useClass;
    [SaveInApply] protected string windowClass = "";
    [SaveInApply] protected int operation;
    [SaveInApply] protected string value = "";
    [SaveInApply] protected string secondValue = "";
    [SaveInApply] protected bool useVariable;
    [SaveInApply] protected string variable = "";

    public bool UseTitle { get { return useTitle; } set { useTitle = value; } }

    public string WindowTitle { get { return windowTitle; } set { windowTitle = value; } }

    public bool UseClass { get { return useClass; } set { useClass = value; } }

    public string WindowClass { get { return windowClass; } set { windowClass = value; } }

    public int Operation { get { return operation; } set { operation = value; } }

    public string Value { get { return value; } set { this.value = value; } }

    public string SecondValue { get { return secondValue; } set { secondValue = value; } }

    public bool UseVariable { get { return useVariable; } set { useVariable = value; } }

    public string Variable { get { return variable; } set { variable = value; } }

    /// <summary>
    /// The names of the step's operations, by their number; null when it has none.
    /// </summary>
    public virtual string[] Operations
    {
        get { return null; }
    }

    /// <summary>
    /// The labels of the values the operation takes (none, one or two).
    /// </summary>
    public virtual string[] ValueNames(int operation)
    {
        return new string[0];
    }

    /// <summary>
    /// The label of the variable that takes what the operation reads; null when it reads nothing.
    /// </summary>
    public virtual string VariableName(int operation)
    {
        return null;
    }

    /// <summary>
    /// Whether the step always stores into its variable (it has no other result).
    /// </summary>
    public virtual bool VariableRequired
    {
        get { return false; }
    }

    /// <summary>
    /// Each operation keeps its own template, as each is listed on its own.
    /// </summary>
    public override string TemplateId
    {
        get { return Operations == null ? base.TemplateId : UniqueId + "." + operation; }
    }

    public override string Summary
    {
        get { return (Operations == null ? Title : Operations[operation]) + ": " + WindowSteps.Describe(useTitle, windowTitle, useClass, windowClass, "window"); }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new WindowStepEditor(this, args);
    }

    protected IntPtr FindWindow(IExecutionContext executionContext)
    {
        return WindowSteps.FindWindow(executionContext, useTitle, windowTitle, useClass, windowClass);
    }

    /// <summary>
    /// Stores the value in the step's variable when its box is ticked.
    /// </summary>
    protected void Store(IExecutionContext executionContext, object read)
    {
        WindowSteps.Store(executionContext, useVariable || VariableRequired, variable, read);
    }
}

/// <summary>
/// Finding and reading windows through user32, for the window and control steps.
/// </summary>
internal static class WindowSteps
{
    /// <summary>
    /// The first open window whose title and class match the ticked patterns; with none ticked,
    /// the foreground window. Fails when there is none.
    /// </summary>
    internal static IntPtr FindWindow(IExecutionContext executionContext, bool useTitle, string title, bool useClass, string windowClass)
    {
        if (!useTitle && !useClass)
        {
            IntPtr foreground = User32.GetForegroundWindow();
            if (foreground == IntPtr.Zero)
            {
                throw ExceptionFactory.CreateMMDBaseException("There is no foreground window.");
            }
            return foreground;
        }
        string titlePattern = executionContext.Evaluate(title);
        string classPattern = executionContext.Evaluate(windowClass);
        return Find(TopWindows(), window => Matches(window, useTitle, titlePattern, useClass, classPattern),
            Describe(useTitle, titlePattern, useClass, classPattern, "window"));
    }

    /// <summary>
    /// The first of the windows that matches; fails, naming what was looked for, when none does.
    /// </summary>
    internal static IntPtr Find(IEnumerable<IntPtr> windows, Predicate<IntPtr> match, string description)
    {
        foreach (IntPtr window in windows)
        {
            if (match(window))
            {
                return window;
            }
        }
        throw ExceptionFactory.CreateMMDBaseException("No " + description + " was found.");
    }

    internal static bool Matches(IntPtr window, bool useText, string text, bool useClass, string windowClass)
    {
        return (!useText || MacroObject.Compare(text, Text(window))) && (!useClass || MacroObject.Compare(windowClass, ClassName(window)));
    }

    internal static List<IntPtr> TopWindows()
    {
        List<IntPtr> windows = new List<IntPtr>();
        User32.EnumWindows(delegate(IntPtr window, IntPtr parameter) { windows.Add(window); return true; }, IntPtr.Zero);
        return windows;
    }

    /// <summary>
    /// Every control inside the window.
    /// </summary>
    internal static List<IntPtr> Children(IntPtr parent)
    {
        List<IntPtr> windows = new List<IntPtr>();
        User32.EnumChildWindows(parent, delegate(IntPtr window, IntPtr parameter) { windows.Add(window); return true; }, IntPtr.Zero);
        return windows;
    }

    internal static string Text(IntPtr window)
    {
        StringBuilder text = new StringBuilder(User32.GetWindowTextLength(window) + 1);
        User32.GetWindowText(window, text, text.Capacity);
        return text.ToString();
    }

    internal static string ClassName(IntPtr window)
    {
        StringBuilder text = new StringBuilder(256);
        User32.GetClassName(window, text, text.Capacity);
        return text.ToString();
    }

    /// <summary>
    /// The window's place on the screen.
    /// </summary>
    internal static Rectangle Bounds(IntPtr window)
    {
        Rect rect;
        User32.GetWindowRect(window, out rect);
        return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
    }

    /// <summary>
    /// The window's place as MoveWindow takes it: on the screen, or for a control in its parent.
    /// </summary>
    internal static Rectangle Placement(IntPtr window)
    {
        Rectangle bounds = Bounds(window);
        IntPtr parent = User32.GetParent(window);
        if (parent != IntPtr.Zero)
        {
            IntPoint corner = new IntPoint { X = bounds.Left, Y = bounds.Top };
            User32.ScreenToClient(parent, ref corner);
            bounds.Location = new Point(corner.X, corner.Y);
        }
        return bounds;
    }

    internal static void Store(IExecutionContext executionContext, bool use, string variable, object read)
    {
        if (use)
        {
            executionContext.SetVariable(variable, Convert.ToString(read, CultureInfo.InvariantCulture));
        }
    }

    internal static string Describe(bool useTitle, string title, bool useClass, string windowClass, string what)
    {
        if (!useTitle && !useClass)
        {
            return "the foreground " + what;
        }
        return "the " + what + (useTitle ? " titled \"" + title + "\"" : "") + (useTitle && useClass ? " and" : "")
            + (useClass ? " of class \"" + windowClass + "\"" : "");
    }
}
