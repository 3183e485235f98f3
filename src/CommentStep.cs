/*
 * Stores one comment string that backs both the Comment property and the Summary, and is given to
 * CommentEditControl for editing; Execute evaluates that same text against the execution context
 * only at run time.
 */
using System.Drawing;

/// <summary>
/// The General step: a comment kept in the macro. Running it writes the comment, its variable
/// references evaluated, to the macro's run log.
/// </summary>
public class CommentStep : MarkedSettingsStep
{
    private static readonly Icon icon = BriraVik.Step.General.StepIcons.LoadFirstIcon();

    [SaveInApply]
    private string comment = "";

    public string Comment
    {
        get { return comment; }
        set { comment = value; }
    }

    public override int UniqueId
    {
        get { return 1001; }
    }

    public override string Title
    {
        get { return "Comment"; }
    }

    public override string QuickHelpText
    {
        get { return "Keeps a comment in the macro. When the step runs, the comment, with its variable references replaced by their values, is written to the macro's log (when logging is on)."; }
    }

    public override string Summary
    {
        // Returns the raw comment, so variable references appear as written rather than as their
        // values.
        get { return comment; }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new CommentEditControl(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        // The text is evaluated anew on each run, so the log shows the variables' values at that
        // moment.
        executionContext.LogEssentialInfo(executionContext.Evaluate(comment));
        return new StepResult();
    }
}
