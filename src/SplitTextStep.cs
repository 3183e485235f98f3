using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BriraVik.Step.Text;

/// <summary>
/// Text step 10006, splitting text: the evaluated Source is cut into items at each evaluated
/// Optional, or at each line end when Optional is empty (FirstFlag trims the items, SecondFlag
/// leaves out the empty ones). As their boxes are ticked, ResultVariable gets the number of items
/// and FirstVariable item number FirstValue (counted from 1; empty when there is none).
/// </summary>
public class SplitTextStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.ExtraIcon;

    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public string Optional { get; set; } = "";
    [field: SaveInApply] public bool StoreResult { get; set; } = true;
    [field: SaveInApply] public string ResultVariable { get; set; } = "";
    [field: SaveInApply] public bool StoreFirst { get; set; }
    [field: SaveInApply] public string FirstValue { get; set; } = "1";
    [field: SaveInApply] public string FirstVariable { get; set; } = "";
    [field: SaveInApply] public bool FirstFlag { get; set; }
    [field: SaveInApply] public bool SecondFlag { get; set; }

    public override int UniqueId
    {
        get { return 10006; }
    }

    public override string Title
    {
        get { return "Split text"; }
    }

    public override string Summary
    {
        get { return Optional.Length == 0 ? "Split " + Source + " into lines" : string.Format("Split {0} at {1}", Source, Optional); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Cuts the text into items at the separator, or into lines when no separator is given, and can store the number of items and one item (counted from 1)."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new SplitTextStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            string separator = executionContext.Evaluate(Optional);
            IEnumerable<string> items = executionContext.Evaluate(Source).Split(separator.Length == 0 ? new[] { "\r\n", "\n" } : new[] { separator }, StringSplitOptions.None);
            if (FirstFlag)
            {
                items = items.Select(item => item.Trim());
            }
            if (SecondFlag)
            {
                items = items.Where(item => item.Length > 0);
            }
            List<string> list = items.ToList();
            if (StoreResult)
            {
                executionContext.SetVariable(ResultVariable, list.Count.ToString());
            }
            if (StoreFirst)
            {
                executionContext.SetVariable(FirstVariable, list.ElementAtOrDefault(TextSteps.Number(executionContext, FirstValue) - 1) ?? "");
            }
        });
    }
}
