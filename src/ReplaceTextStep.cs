using System.Drawing;
using System.Text.RegularExpressions;
using BriraVik.Step.Text;

/// <summary>
/// Text step 10003, replacing text: ResultVariable gets Source with each Target in it replaced by
/// Optional (which may be empty), at most Extra of them when UseExtra is ticked. All four are
/// evaluated and taken as plain text; FirstFlag ignores case and SecondFlag replaces only whole
/// words.
/// </summary>
public class ReplaceTextStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.SecondaryIcon;

    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public string Target { get; set; } = "";
    [field: SaveInApply] public string ResultVariable { get; set; } = "";
    [field: SaveInApply] public string Optional { get; set; } = "";
    [field: SaveInApply] public bool UseExtra { get; set; }
    [field: SaveInApply] public string Extra { get; set; } = "1";
    [field: SaveInApply] public bool FirstFlag { get; set; }
    [field: SaveInApply] public bool SecondFlag { get; set; }

    public override int UniqueId
    {
        get { return 10003; }
    }

    public override string Title
    {
        get { return "Replace text"; }
    }

    public override string Summary
    {
        get { return string.Format("Replace {0} in {1} with {2}", Target, Source, Optional); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Replaces the searched text in the text with the replacement (empty removes it), all of them or at most the given number, and stores the new text."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new ReplaceTextStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            string target = Regex.Escape(executionContext.Evaluate(Target));
            Regex search = new Regex(SecondFlag ? @"\b" + target + @"\b" : target, FirstFlag ? RegexOptions.IgnoreCase : RegexOptions.None);
            string replacement = executionContext.Evaluate(Optional);
            executionContext.SetVariable(ResultVariable, search.Replace(executionContext.Evaluate(Source),
                match => replacement, UseExtra ? TextSteps.Number(executionContext, Extra) : -1));
        });
    }
}
