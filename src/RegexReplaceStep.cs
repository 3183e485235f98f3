using System.Drawing;
using System.Text.RegularExpressions;
using BriraVik.Step.Text;

/// <summary>
/// Text step 10002, replacing with a regular expression: ResultVariable gets Source with the
/// matches of Expression replaced by Optional (which may be empty and may name groups, such as
/// $1), at most Extra of them when UseExtra is ticked. All four are evaluated; FirstFlag ignores
/// case and SecondFlag lets ^ and $ match at every line.
/// </summary>
public class RegexReplaceStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.SecondaryIcon;

    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public string Expression { get; set; } = "";
    [field: SaveInApply] public string ResultVariable { get; set; } = "";
    [field: SaveInApply] public string Optional { get; set; } = "";
    [field: SaveInApply] public bool UseExtra { get; set; }
    [field: SaveInApply] public string Extra { get; set; } = "1";
    [field: SaveInApply] public bool FirstFlag { get; set; }
    [field: SaveInApply] public bool SecondFlag { get; set; }

    public override int UniqueId
    {
        get { return 10002; }
    }

    public override string Title
    {
        get { return "Replace with a regular expression"; }
    }

    public override string Summary
    {
        get { return string.Format("Replace {0} in {1} with {2}", Expression, Source, Optional); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Replaces the matches of the regular expression in the text with the replacement (empty removes them; $1 stands for group 1), all of them or at most the given number, and stores the new text."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new RegexReplaceStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            RegexOptions options = (FirstFlag ? RegexOptions.IgnoreCase : RegexOptions.None)
                | (SecondFlag ? RegexOptions.Multiline : RegexOptions.None);
            Regex expression = new Regex(executionContext.Evaluate(Expression), options);
            executionContext.SetVariable(ResultVariable, expression.Replace(executionContext.Evaluate(Source),
                executionContext.Evaluate(Optional), UseExtra ? TextSteps.Number(executionContext, Extra) : -1));
        });
    }
}
