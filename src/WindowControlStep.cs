using System;
using System.Drawing;

/// <summary>
/// The control step (12004): an operation on a control of the window found by its title and
/// class (or of the foreground window), the control found by its own text and class patterns, or
/// on the window itself when neither is ticked. The catalogue makes 12201 to 12225 with Operation
/// preset by its index mapping (0 to 10 as they are, 11 to 19 plus 5, 20 to 24 minus 9) and lists
/// 12201 to 12215. Their titles are hidden; this is a reading of them (the listed ones as the
/// running catalogue shows them): 0 focus, 1 set the text, 2 click a button or check box, 3 check,
/// 4 uncheck, 5 enable, 6 disable, 7 show, 8 hide, 9 move to the left and top values (in its
/// window), 10 resize to the width and height values, 16 left click, 17 right click, 18 left
/// double-click, 19 right double-click (with the mouse, in its middle); the unlisted ones read into
/// the variable: 11 the text, 12 whether it is checked, 13 whether it is enabled, 14 whether it is
/// visible, 15 the class, 20 to 23 its left edge, top edge, width and height on the screen, 24 its
/// handle.
/// </summary>
public class WindowControlStep : WindowStep
{
    private static readonly Icon icon = BriraVik.Step.Window.StepIcons.LoadSeventhIcon();

    private static readonly string[] operations = { "Focus", "Set the text", "Click a button or check box", "Check",
        "Uncheck", "Enable", "Disable", "Show", "Hide", "Move", "Resize", "Read the text", "Read whether it is checked",
        "Read whether it is enabled", "Read whether it is visible", "Read the class", "Left click", "Right click",
        "Left double-click", "Right double-click", "Read the left edge", "Read the top edge", "Read the width",
        "Read the height", "Read the handle" };

    [field: SaveInApply] public bool UseControlText { get; set; }

    [field: SaveInApply] public string ControlText { get; set; } = "";

    [field: SaveInApply] public bool UseControlClass { get; set; }

    [field: SaveInApply] public string ControlClass { get; set; } = "";

    public override int UniqueId
    {
        get { return 12004; }
    }

    public override string Title
    {
        get { return "Window control action"; }
    }

    public override string QuickHelpText
    {
        get { return "Focuses, sets the text of, clicks, checks, enables, shows, hides, moves, resizes or reads a control: the first control whose text and class match the ticked patterns inside the window whose title and class match (the foreground window when neither is ticked), or that window itself when no control pattern is ticked. What a read operation gives is stored in the variable. The step fails when there is no such window or control."; }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string[] Operations
    {
        get { return operations; }
    }

    public override string[] ValueNames(int operation)
    {
        return operation == 1 ? new[] { "Text:" } : operation == 9 ? new[] { "Left:", "Top:" } : operation == 10 ? new[] { "Width:", "Height:" } : new string[0];
    }

    public override string VariableName(int operation)
    {
        return operation >= 11 && operation <= 15 || operation >= 20 ? "Store it in:" : null;
    }

    public override string Summary
    {
        get
        {
            return operations[operation] + ": " + (UseControlText || UseControlClass ? WindowSteps.Describe(UseControlText, ControlText, UseControlClass, ControlClass, "control") + " in " : "")
                + WindowSteps.Describe(useTitle, windowTitle, useClass, windowClass, "window");
        }
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        IntPtr control = FindWindow(executionContext);
        if (UseControlText || UseControlClass)
        {
            string text = executionContext.Evaluate(ControlText);
            string controlClass = executionContext.Evaluate(ControlClass);
            control = WindowSteps.Find(WindowSteps.Children(control), child => WindowSteps.Matches(child, UseControlText, text, UseControlClass, controlClass),
                WindowSteps.Describe(UseControlText, text, UseControlClass, controlClass, "control"));
        }
        Rectangle bounds = WindowSteps.Bounds(control);
        switch (operation)
        {
            case 0:
                User32.SetFocus(control);
                break;
            case 1:
                User32.SetWindowText(control, executionContext.Evaluate(value));
                break;
            case 2:
                User32.SendMessage(control, User32.BM_CLICK, IntPtr.Zero, IntPtr.Zero);
                break;
            case 3:
            case 4:
                User32.SendMessage(control, User32.BM_SETCHECK, new IntPtr(operation == 3 ? 1 : 0), IntPtr.Zero);
                break;
            case 5:
            case 6:
                User32.EnableWindow(control, operation == 5);
                break;
            case 7:
            case 8:
                User32.ShowWindow(control, operation == 7 ? User32.SW_SHOW : User32.SW_HIDE);
                break;
            case 9:
            case 10:
                bounds = WindowSteps.Placement(control);
                int first = TextSteps.Number(executionContext, value);
                int second = TextSteps.Number(executionContext, secondValue);
                if (operation == 9)
                {
                    User32.MoveWindow(control, first, second, bounds.Width, bounds.Height, true);
                }
                else
                {
                    User32.MoveWindow(control, bounds.Left, bounds.Top, first, second, true);
                }
                break;
            case 11:
                Store(executionContext, WindowSteps.Text(control));
                break;
            case 12:
                Store(executionContext, User32.SendMessage(control, User32.BM_GETCHECK, IntPtr.Zero, IntPtr.Zero) != IntPtr.Zero);
                break;
            case 13:
                Store(executionContext, User32.IsWindowEnabled(control));
                break;
            case 14:
                Store(executionContext, User32.IsWindowVisible(control));
                break;
            case 15:
                Store(executionContext, WindowSteps.ClassName(control));
                break;
            case 16:
            case 17:
            case 18:
            case 19:
                Click(control, bounds, operation % 2 == 0 ? User32.WM_LBUTTONDOWN : User32.WM_RBUTTONDOWN, operation >= 18);
                break;
            case 20:
                Store(executionContext, bounds.Left);
                break;
            case 21:
                Store(executionContext, bounds.Top);
                break;
            case 22:
                Store(executionContext, bounds.Width);
                break;
            case 23:
                Store(executionContext, bounds.Height);
                break;
            case 24:
                Store(executionContext, control.ToInt64());
                break;
        }
        return new StepResult();
    }

    /// <summary>
    /// Presses and releases the mouse button in the middle of the control (twice, the second
    /// press a double-click, for a double-click), as the button's messages.
    /// </summary>
    private static void Click(IntPtr control, Rectangle bounds, int buttonDown, bool twice)
    {
        IntPtr middle = new IntPtr((bounds.Height / 2) << 16 | bounds.Width / 2);
        IntPtr button = new IntPtr(buttonDown == User32.WM_LBUTTONDOWN ? User32.MK_LBUTTON : User32.MK_RBUTTON);
        User32.SendMessage(control, buttonDown, button, middle);
        User32.SendMessage(control, buttonDown + 1, IntPtr.Zero, middle);
        if (twice)
        {
            User32.SendMessage(control, buttonDown + 2, button, middle);
            User32.SendMessage(control, buttonDown + 1, IntPtr.Zero, middle);
        }
    }
}
