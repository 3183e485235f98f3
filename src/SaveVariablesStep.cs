/// <summary>
/// A step that evaluates its Text setting, used as a file path, and passes the result with the
/// context to VariableSteps.SaveVariables inside VariableSteps.Run. Text is kept in a [SaveInApply]
/// field and is also written and read as a Text element.
/// </summary>
public class SaveVariablesStep : MacroStep
{
    private static System.Drawing.Icon icon;

    /// <summary>
    /// Despite its name, this holds the target file path, which is given to SaveVariables after
    /// evaluation.
    /// </summary>
    [SaveInApply]
    private string text;

    static SaveVariablesStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.TextIcon;
    }

    public string Text
    {
        get { return this.text; }
        set { this.text = value; }
    }

    public SaveVariablesStep() : base()
    {
        this.text = "";
    }

    public override int UniqueId
    {
        get { return 11004; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒼᓊᓟᓎᒉᒿᓊᓛᓒᓊᓋᓕᓎᓜᒉᓝᓘᒉᓊᒉᒯᓒᓕᓎ"); }
    }

    public override string Summary 
    {
        get { return string.Format(StringDecoder.Decode("ᒼᓊᓟᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓟᓊᓕᓞᓎᓜᒉᓘᓏᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜᒉᓝᓘᒉᒋᓤᒙᓦᒋᒗ"), this.Text); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Saves the current values of the macro's variables to the file Text, one name=value line per variable."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            // The evaluated text is passed on as is; SaveVariables decides what an empty or
            // unusable path does.
            VariableSteps.SaveVariables(executionContext, executionContext.Evaluate(this.text));
        });
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Write(root, "Text", this.text);
    }

    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        // Only a Text element is handled here; other names go to the base class.
        if (element.Name == "Text")
        {
            this.text = element.InnerText;
        }
        else
        {
            base.LoadFieldWithoutSaveAttr(element);
        }
    }
}
