using System.Drawing;
using System.Linq;

/// <summary>
/// The window step 12007: stores in its variable whether a window with the title and class
/// patterns is open ("True" or "False"). Its title is hidden; this is a reading of it.
/// </summary>
public class IsWindowOpenStep : WindowStep
{
    private static readonly Icon icon = BriraVik.Step.Window.StepIcons.LoadSecondIcon();

    public override int UniqueId
    {
        get { return 12007; }
    }

    public override string Title
    {
        get { return "Is a window open"; }
    }

    public override string QuickHelpText
    {
        get { return "Stores True in the variable when a window whose title and class match the ticked patterns (* stands for any text, ? for one character) is open, else False."; }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string VariableName(int operation)
    {
        return "Store True or False in:";
    }

    public override bool VariableRequired
    {
        get { return true; }
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        string title = executionContext.Evaluate(windowTitle);
        string windowClass = executionContext.Evaluate(this.windowClass);
        Store(executionContext, WindowSteps.TopWindows().Any(window => WindowSteps.Matches(window, useTitle, title, useClass, windowClass)));
        return new StepResult();
    }
}
