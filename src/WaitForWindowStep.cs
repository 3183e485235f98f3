using System;
using System.Drawing;
using System.Threading;
using BriraVik.Exceptions.Base;

/// <summary>
/// The window step 12002: waits until a window with the title and class patterns is open, at
/// most the given number of seconds, and can store the window's title in a variable. Its title is
/// hidden; this is a reading of it. The step fails when the time runs out.
/// </summary>
public class WaitForWindowStep : WindowStep
{
    private static readonly Icon icon = BriraVik.Step.Window.StepIcons.LoadFirstIcon();

    public WaitForWindowStep()
    {
        value = "10";
    }

    public override int UniqueId
    {
        get { return 12002; }
    }

    public override string Title
    {
        get { return "Wait for a window"; }
    }

    public override string QuickHelpText
    {
        get { return "Waits until a window whose title and class match the ticked patterns (* stands for any text, ? for one character) is open, at most the given number of seconds, and can store its title in a variable. The step fails when the time runs out."; }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string[] ValueNames(int operation)
    {
        return new[] { "Seconds:" };
    }

    public override string VariableName(int operation)
    {
        return "Store its title in:";
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        DateTime end = DateTime.Now.AddSeconds(TextSteps.Number(executionContext, value));
        IntPtr window = IntPtr.Zero;
        while (window == IntPtr.Zero)
        {
            try
            {
                window = FindWindow(executionContext);
            }
            catch (MMDBaseException)
            {
                if (DateTime.Now >= end || executionContext.IsStopExecutionPending)
                {
                    throw;
                }
                Thread.Sleep(100);
            }
        }
        Store(executionContext, WindowSteps.Text(window));
        return new StepResult();
    }
}
