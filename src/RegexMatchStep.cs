using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using BriraVik.Step.Text;

/// <summary>
/// Text step 10001, matching a regular expression: it finds the matches of Expression in Source,
/// both evaluated (FirstFlag ignores case, SecondFlag lets ^ and $ match at every line, ThirdFlag
/// lets . match a new line). As their boxes are ticked, ResultVariable gets the number of
/// matches, FirstVariable the text of match number FirstValue (counted from 1) and SecondVariable
/// the group SecondKey (a number or a name) of match number SecondValue; a match or group that
/// is not there gives an empty text.
/// </summary>
public class RegexMatchStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.MainIcon;

    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public string Expression { get; set; } = "";
    [field: SaveInApply] public bool StoreResult { get; set; } = true;
    [field: SaveInApply] public string ResultVariable { get; set; } = "";
    [field: SaveInApply] public bool StoreFirst { get; set; }
    [field: SaveInApply] public string FirstValue { get; set; } = "1";
    [field: SaveInApply] public string FirstVariable { get; set; } = "";
    [field: SaveInApply] public bool StoreSecond { get; set; }
    [field: SaveInApply] public string SecondKey { get; set; } = "1";
    [field: SaveInApply] public string SecondValue { get; set; } = "1";
    [field: SaveInApply] public string SecondVariable { get; set; } = "";
    [field: SaveInApply] public bool FirstFlag { get; set; }
    [field: SaveInApply] public bool SecondFlag { get; set; }
    [field: SaveInApply] public bool ThirdFlag { get; set; }

    public override int UniqueId
    {
        get { return 10001; }
    }

    public override string Title
    {
        get { return "Match a regular expression"; }
    }

    public override string Summary
    {
        get { return string.Format("Match {0} in {1}", Expression, Source); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Finds the matches of the regular expression in the text. It can store the number of matches, the text of one match (counted from 1) and one group (a number or a name) of one match. A match or group that is not there gives an empty text."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new RegexMatchStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            RegexOptions options = (FirstFlag ? RegexOptions.IgnoreCase : RegexOptions.None)
                | (SecondFlag ? RegexOptions.Multiline : RegexOptions.None)
                | (ThirdFlag ? RegexOptions.Singleline : RegexOptions.None);
            Match[] matches = Regex.Matches(executionContext.Evaluate(Source), executionContext.Evaluate(Expression), options).Cast<Match>().ToArray();
            if (StoreResult)
            {
                executionContext.SetVariable(ResultVariable, matches.Length.ToString());
            }
            if (StoreFirst)
            {
                Match first = matches.ElementAtOrDefault(TextSteps.Number(executionContext, FirstValue) - 1) ?? Match.Empty;
                executionContext.SetVariable(FirstVariable, first.Value);
            }
            if (StoreSecond)
            {
                Match second = matches.ElementAtOrDefault(TextSteps.Number(executionContext, SecondValue) - 1) ?? Match.Empty;
                executionContext.SetVariable(SecondVariable, second.Groups[executionContext.Evaluate(SecondKey).Trim()].Value);
            }
        });
    }
}
