/// <summary>
/// A step that sets one variable: on each run it evaluates Value and stores the result under Key
/// through the execution context, inside VariableSteps.Run. Key and Value are kept in [SaveInApply]
/// fields and are also written and read as Key and Value elements.
/// </summary>
public class SetVariableStep : MacroStep
{
    private static System.Drawing.Icon icon;

    [SaveInApply]
    private string key;
    [SaveInApply]
    private string value;

    static SetVariableStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.KeyValueIcon;
    }

    public string Key
    {
        get { return this.key; }
        set { this.key = value; }
    }

    public string Value
    {
        get { return this.value; }
        // The this. prefix separates the field from the setter's implicit value parameter; without
        // it the assignment would set the parameter to itself.
        set { this.value = value; }
    }

    public SetVariableStep() : base()
    {
        this.key = "";
        this.value = "";
    }

    public override int UniqueId
    {
        get { return 11001; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒼᓎᓝᒉᒿᓊᓛᓒᓊᓋᓕᓎ"); }
    }

    public override string Summary
    {
        get { return string.Format(StringDecoder.Decode("ᒼᓎᓝᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒉᓝᓘᒉᒋᓤᒚᓦᒋᒗ"), this.Key, this.Value); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Sets the variable named by Key to Value. Variable references in Value are replaced with their current values first."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            // Only Value goes through Evaluate; Key is passed exactly as stored.
            executionContext.SetVariable(this.key, executionContext.Evaluate(this.value));
        });
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Write(root, "Key", this.key);
        VariableSteps.Write(root, "Value", this.value);
    }

    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        // The switch matches element names exactly, so a name differing only in case falls through
        // to the base class.
        switch (element.Name)
        {
            case "Key":
                this.key = element.InnerText;
                break;
            case "Value":
                this.value = element.InnerText;
                break;
            default:
                base.LoadFieldWithoutSaveAttr(element);
                break;
        }
    }
}
