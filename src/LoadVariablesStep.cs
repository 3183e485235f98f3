/// <summary>
/// A step that evaluates its Path setting at run time and passes the result, with the context, to
/// VariableSteps.LoadVariables inside VariableSteps.Run. The path is kept in a [SaveInApply] field
/// and is also written and read as a Path element.
/// </summary>
public class LoadVariablesStep : MacroStep
{
    private static System.Drawing.Icon icon;

    [SaveInApply]
    private string path;

    static LoadVariablesStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.ResultIcon;
    }

    public string Path
    {
        get { return this.path; }
        set { this.path = value; }
    }

    public LoadVariablesStep() : base()
    {
        // A new step starts with an empty path rather than null.
        this.path = "";
    }

    public override int UniqueId
    {
        get { return 11005; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒵᓘᓊᓍᒉᒿᓊᓛᓒᓊᓋᓕᓎᓜᒉᓏᓛᓘᓖᒉᓊᒉᒯᓒᓕᓎ"); }
    }

    public override string Summary
    {
        get { return string.Format(StringDecoder.Decode("ᒻᓎᓊᓍᒉᓝᓑᓎᒉᓟᓊᓕᓞᓎᓜᒉᓘᓏᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜᒉᓍᓎᓏᓒᓗᓎᓍᒉᓖᓊᓌᓛᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜᒉᓏᓛᓘᓖᒉᒋᓤᒙᓦᒋᒗ"), this.Path); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Reads the values of the macro's variables from the file at Path, one name=value line per variable, as the step that saves variables to a file writes them. Lines for variables the macro does not define are skipped."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            // Path is evaluated on each run rather than when the step is set up, and the result
            // goes to LoadVariables as is, even when empty.
            VariableSteps.LoadVariables(executionContext, executionContext.Evaluate(this.path));
        });
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Write(root, "Path", this.path);
    }

    /// <summary>
    /// Only a Path element is handled here; any other name goes to the base class.
    /// </summary>
    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        if (element.Name == "Path")
        {
            this.path = element.InnerText;
        }
        else
        {
            base.LoadFieldWithoutSaveAttr(element);
        }
    }
}
