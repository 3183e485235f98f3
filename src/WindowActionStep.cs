using System;
using System.Drawing;

/// <summary>
/// The window step (12001): an action on the window found by its title and class, or on the
/// foreground window. The catalogue lists each action on its own (12101 to 12108 preset Operation
/// 0 to 7). Their titles are hidden; this is a reading of them as the plainest window actions:
/// 0 activates the window (shows it and brings it to the front), 1 closes it, 2 maximizes it,
/// 3 minimizes it, 4 hides it, 5 restores it, 6 moves it to the left and top values, 7 resizes it
/// to the width and height values.
/// </summary>
public class WindowActionStep : WindowStep
{
    private static readonly Icon icon = BriraVik.Step.Window.StepIcons.LoadSixthIcon();

    private static readonly string[] operations = { "Activate the window", "Close the window", "Maximize the window",
        "Minimize the window", "Hide the window", "Restore the window", "Move the window", "Resize the window" };

    public override int UniqueId
    {
        get { return 12001; }
    }

    public override string Title
    {
        get { return "Window action"; }
    }

    public override string QuickHelpText
    {
        get { return "Activates, closes, maximizes, minimizes, hides, restores, moves or resizes a window: the first open window whose title and class match the ticked patterns (* stands for any text, ? for one character), or the foreground window when neither is ticked. The step fails when there is no such window."; }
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
        return operation == 6 ? new[] { "Left:", "Top:" } : operation == 7 ? new[] { "Width:", "Height:" } : new string[0];
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        IntPtr window = FindWindow(executionContext);
        switch (operation)
        {
            case 0:
                User32.ShowWindow(window, User32.SW_SHOW);
                User32.SetForegroundWindow(window);
                break;
            case 1:
                User32.SendMessage(window, User32.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                break;
            case 2:
                User32.ShowWindow(window, User32.SW_MAXIMIZE);
                break;
            case 3:
                User32.ShowWindow(window, User32.SW_MINIMIZE);
                break;
            case 4:
                User32.ShowWindow(window, User32.SW_HIDE);
                break;
            case 5:
                User32.ShowWindow(window, User32.SW_RESTORE);
                break;
            case 6:
            case 7:
                Rectangle bounds = WindowSteps.Placement(window);
                int first = TextSteps.Number(executionContext, value);
                int second = TextSteps.Number(executionContext, secondValue);
                if (operation == 6)
                {
                    User32.MoveWindow(window, first, second, bounds.Width, bounds.Height, true);
                }
                else
                {
                    User32.MoveWindow(window, bounds.Left, bounds.Top, first, second, true);
                }
                break;
        }
        return new StepResult();
    }
}
