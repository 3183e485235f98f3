using System.Drawing;
using BriraVik.Step.Text;

/// <summary>
/// Text step 10004, changing text: ResultVariable gets the evaluated Source in the form Mode
/// names (an index into ModeNames): upper case, lower case, or without the white space around it.
/// The factory also lists it as 10101 to 10103, with Mode 1, 0 and 2 chosen.
/// </summary>
public class ChangeTextStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.DefaultIcon;

    /// <summary>
    /// The modes' names; a mode is stored as its index here.
    /// </summary>
    public static readonly string[] ModeNames = { "Upper case", "Lower case", "Trim" };

    [field: SaveInApply] public int Mode { get; set; }
    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public string ResultVariable { get; set; } = "";

    public override int UniqueId
    {
        get { return 10004; }
    }

    /// <summary>
    /// Each mode keeps its own template, as each is listed on its own.
    /// </summary>
    public override string TemplateId
    {
        get { return UniqueId + "." + Mode; }
    }

    public override string Title
    {
        get { return "Change text"; }
    }

    public override string Summary
    {
        get { return string.Format("{0}: {1}", ModeNames[Mode], Source); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Stores the text in upper case, in lower case or trimmed of the white space around it."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new ChangeTextStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            string text = executionContext.Evaluate(Source);
            executionContext.SetVariable(ResultVariable, Mode == 0 ? text.ToUpper() : Mode == 1 ? text.ToLower() : text.Trim());
        });
    }
}
