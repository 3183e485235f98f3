using System.Drawing;
using System.IO;
using BriraVik.Step.Python;

/// <summary>
/// Python step 9002: runs the Python file at Source (variable references evaluated) over the
/// macro's variables. AddPath puts the file's folder on the module search path, so the file can
/// import the modules beside it. When SaveResult is set, what the file prints goes into the
/// variable Varname.
/// </summary>
public class RunProgramStep : PythonMacroStep
{
    private static readonly Icon icon = StepIcons.PythonIcon;

    [field: SaveInApply] public string Source { get; set; } = "";
    [field: SaveInApply] public bool AddPath { get; set; }
    [field: SaveInApply] public bool SaveResult { get; set; }
    [field: SaveInApply] public string Varname { get; set; } = "";

    public override int UniqueId
    {
        get { return 9002; }
    }

    public override string Title
    {
        get { return "Run a Python program file"; }
    }

    public override string Summary
    {
        get { return "Run " + Source; }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Runs the Python file. The macro's variables are its global names: it reads them and sets them. The file's folder can be put on the module search path, so that it imports the modules beside it. What it prints can be stored in a variable."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new RunProgramStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return Run(executionContext, SaveResult, Varname, engine =>
        {
            string path = Path.GetFullPath(executionContext.Evaluate(Source).Trim());
            if (AddPath)
            {
                engine.AddToPath(Path.GetDirectoryName(path));
            }
            engine.ExecuteFile(path);
        });
    }
}
