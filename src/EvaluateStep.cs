using System.Drawing;
using BriraVik.Step.Python;

/// <summary>
/// Python step 9003: evaluates the Python expression Evaluate over the macro's variables (a
/// variable picked in the editor stands there in the list's marker and is read by its name) and
/// stores the value, as Python's str() writes it, in the variable Varname.
/// </summary>
public class EvaluateStep : PythonMacroStep
{
    private static readonly Icon icon = StepIcons.PythonIcon;

    [field: SaveInApply] public string Evaluate { get; set; } = "";
    [field: SaveInApply] public string Varname { get; set; } = "";

    public override int UniqueId
    {
        get { return 9003; }
    }

    public override string Title
    {
        get { return "Evaluate a Python expression"; }
    }

    public override string Summary
    {
        get { return Varname + " = " + Evaluate; }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Evaluates the Python expression, in which the macro's variables are names, and stores its value as text in the variable."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new EvaluateStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return Run(executionContext, false, null, engine =>
            Store(executionContext, Varname, engine.Evaluate(PythonVariableMarkers.WithoutMarkers(Evaluate))));
    }
}
