using System.Drawing;
using BriraVik.Step.Python;

/// <summary>
/// Python step 9001: runs the Python statements in Source over the macro's variables (a script
/// reads them and sets them by name). When SaveResult is set, what the script prints goes into the
/// variable Varname.
/// </summary>
public class PythonScriptStep : PythonMacroStep
{
    private static readonly Icon icon = StepIcons.PythonIcon;

    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public bool SaveResult { get; set; }
    [field: SaveInApply] public string Varname { get; set; } = "";

    public override int UniqueId
    {
        get { return 9001; }
    }

    public override string Title
    {
        get { return "Run a Python script"; }
    }

    public override string Summary
    {
        get { return "Python: " + Source.Split('\n')[0]; }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Runs the Python script. The macro's variables are the script's global names: it reads them and sets them (new names become variables). What the script prints can be stored in a variable. A Python error fails the step with Python's message."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new PythonScriptStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return Run(executionContext, SaveResult, Varname, engine => engine.Execute(Source));
    }
}
