using System;
using System.Drawing;
using System.Linq;
using BriraVik.Win32Api;

/// <summary>
/// Running ControlPropertiesStep (12003): it finds the window that its To part picks (title, class and
/// handle; the foreground window when none is ticked) and the control of that window that its From
/// part picks (handle, as the running summary names the first criterion, class, text, number and
/// rectangle; the window itself when none is ticked), and stores what it reads in the ticked
/// variables. Its title and labels are hidden; this is a reading of the sixteen pickers: Return left, top, width and height take the control's place in
/// the window's client area and its size, From left, top, width and height the control's place on
/// the screen, To left, top, width and height the window's place on the screen, and Wait
/// condition, timeout, minimum and position the control's text, class, handle and centre on the
/// screen ("x,y").
/// </summary>
public partial class ControlPropertiesStep
{
    public override StepResult Execute(IExecutionContext executionContext)
    {
        IntPtr window = FindWindow(executionContext);
        if (_isRequired)
        {
            User32.SetForegroundWindow(window);
        }
        IntPtr control = FindControl(executionContext, window);
        Rectangle inWindow = ClientBounds(window, control);
        Rectangle onScreen = WindowSteps.Bounds(control);
        Rectangle windowOnScreen = WindowSteps.Bounds(window);
        object[] read = { inWindow.Left, inWindow.Top, inWindow.Width, inWindow.Height,
            onScreen.Left, onScreen.Top, onScreen.Width, onScreen.Height,
            windowOnScreen.Left, windowOnScreen.Top, windowOnScreen.Width, windowOnScreen.Height,
            WindowSteps.Text(control), WindowSteps.ClassName(control), control.ToInt64(),
            (onScreen.Left + onScreen.Width / 2) + "," + (onScreen.Top + onScreen.Height / 2) };
        bool[] ticked = { _isPinned, _isSealed, _thirdValueEnabled, _fourthValueEnabled, _fifthValueEnabled, _sixthValueEnabled,
            _seventhValueEnabled, _eighthValueEnabled, _ninthValueEnabled, _tenthValueEnabled, _eleventhValueEnabled,
            _twelfthValueEnabled, _thirteenthValueEnabled, _fourteenthValueEnabled, _fifteenthValueEnabled, _sixteenthValueEnabled };
        string[] variables = { _firstValue, _secondValue, _thirdValue, _fourthValue, _fifthValue, _sixthValue, _seventhValue,
            _eighthValue, _ninthValue, _tenthValue, _eleventhValue, _twelfthValue, _thirteenthValue, _fourteenthValue,
            _fifteenthValue, _sixteenthValue };
        for (int i = 0; i < read.Length; i++)
        {
            WindowSteps.Store(executionContext, ticked[i], variables[i], read[i]);
        }
        return new StepResult();
    }

    private IntPtr FindWindow(IExecutionContext executionContext)
    {
        if (!_option2Flag && !_isEnabled && !_isLocked)
        {
            return WindowSteps.FindWindow(executionContext, false, "", false, "");
        }
        string title = executionContext.Evaluate(_option2Text);
        string windowClass = executionContext.Evaluate(_description);
        string handle = executionContext.Evaluate(_version).Trim();
        return WindowSteps.Find(WindowSteps.TopWindows(), window => WindowSteps.Matches(window, _option2Flag, title, _isEnabled, windowClass)
            && (!_isLocked || window.ToInt64().ToString() == handle) && (!_isDirty || User32.IsWindowVisible(window)),
            "window that the step's window settings pick");
    }

    private IntPtr FindControl(IExecutionContext executionContext, IntPtr window)
    {
        if (!_isVisible && !_isOptional && !_isReadOnly && !_isExpanded && !_isCollapsible)
        {
            return window;
        }
        string handle = executionContext.Evaluate(_group).Trim();
        string controlClass = executionContext.Evaluate(_caption);
        string text = executionContext.Evaluate(_hint);
        Rectangle inside = _isCollapsible ? Rectangle.FromLTRB(TextSteps.Number(executionContext, _prefix), TextSteps.Number(executionContext, _suffix),
            TextSteps.Number(executionContext, _kind), TextSteps.Number(executionContext, _option11Text)) : Rectangle.Empty;
        int number = _isExpanded ? TextSteps.Number(executionContext, _footer) : 1;
        return WindowSteps.Find(WindowSteps.Children(window).Where(control => WindowSteps.Matches(control, _isReadOnly, text, _isOptional, controlClass)
            && (!_isVisible || control.ToInt64().ToString() == handle) && (!_option11Flag || User32.IsWindowVisible(control))
            && (!_isFrozen || User32.IsWindowEnabled(control)) && (!_isSelectable || User32.GetParent(control) == window)
            && (!_isCollapsible || inside.Contains(ClientBounds(window, control)))).Skip(number - 1), control => true,
            "control that the step's control settings pick");
    }

    /// <summary>
    /// The control's place in the window's client area.
    /// </summary>
    private static Rectangle ClientBounds(IntPtr window, IntPtr control)
    {
        Rectangle bounds = WindowSteps.Bounds(control);
        IntPoint corner = new IntPoint { X = bounds.Left, Y = bounds.Top };
        User32.ScreenToClient(window, ref corner);
        return new Rectangle(corner.X, corner.Y, bounds.Width, bounds.Height);
    }
}
