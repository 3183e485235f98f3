using System.Drawing;
using System.Globalization;
using BriraVik.Step.Text;

/// <summary>
/// Text step 10005, checking a value: the evaluated Source is read as the kind Type names (an
/// index into TypeNames): text as it is, a whole number, a decimal number (with a point), or a
/// number written with the evaluated NumberFormat (a .NET number format such as 0.00 or
/// "Yes;;No"; with IsBoolString the texts True and False count as 1 and 0). A Source that is not
/// of that kind fails the step, so its failure action runs. As their boxes are ticked,
/// ResultVariable gets the value in that kind's plain form and FirstVariable True or False, as
/// the value equals FirstValue read the same way.
/// </summary>
public class CheckValueStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.ExtraIcon;

    /// <summary>
    /// The kinds' names; a kind is stored as its index here. Index 3 is the formatted number.
    /// </summary>
    public static readonly string[] TypeNames = { "Text", "Whole number", "Decimal number", "Formatted number" };

    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public int Type { get; set; }
    [field: SaveInApply] public bool StoreResult { get; set; } = true;
    [field: SaveInApply] public string ResultVariable { get; set; } = "";
    [field: SaveInApply] public bool StoreFirst { get; set; }
    [field: SaveInApply] public string FirstValue { get; set; } = "";
    [field: SaveInApply] public string FirstVariable { get; set; } = "";
    [field: SaveInApply] public string NumberFormat { get; set; } = "";
    [field: SaveInApply] public bool IsBoolString { get; set; }

    public override int UniqueId
    {
        get { return 10005; }
    }

    public override string Title
    {
        get { return "Check a value"; }
    }

    public override string Summary
    {
        get { return string.Format("Read {0} as {1}", Source, TypeNames[Type].ToLower()); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Reads the text as text, a whole number, a decimal number or a number in the given format, and fails when it is not one. It can store the value in that form and whether it equals the compared value."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new CheckValueStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            string value = Read(executionContext, Source);
            if (StoreResult)
            {
                executionContext.SetVariable(ResultVariable, value);
            }
            if (StoreFirst)
            {
                executionContext.SetVariable(FirstVariable, (value == Read(executionContext, FirstValue)).ToString());
            }
        });
    }

    /// <summary>
    /// The evaluated setting in the plain form of the step's kind; throws when it is not of it.
    /// </summary>
    private string Read(IExecutionContext executionContext, string setting)
    {
        string text = executionContext.Evaluate(setting);
        switch (Type)
        {
            case 1:
                return long.Parse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            case 2:
                return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
            case 3:
                bool truth;
                double number = IsBoolString && bool.TryParse(text.Trim(), out truth) ? (truth ? 1 : 0)
                    : double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                return number.ToString(executionContext.Evaluate(NumberFormat), CultureInfo.InvariantCulture);
            default:
                return text;
        }
    }
}
