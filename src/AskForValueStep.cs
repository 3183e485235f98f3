/// <summary>
/// Step asking the user for the value of the variable Name, with id 11002.
/// </summary>
public class AskForValueStep : MacroStep
{
    private static System.Drawing.Icon icon;

    /// <summary>
    /// Variable name used both for the optional prefill and as the target of the answer.
    /// </summary>
    [SaveInApply]
    private string name;
    /// <summary>
    /// Passed through Evaluate on each run before it is shown as the prompt.
    /// </summary>
    [SaveInApply]
    private string description;
    /// <summary>
    /// When true, the text box starts with the variable's current value.
    /// </summary>
    [SaveInApply]
    private bool isEnabled;
    [SaveInApply]
    private bool isVisible;
    [SaveInApply]
    private bool isOptional;

    /// <summary>
    /// Loads the icon once per class; StepIcons does a fresh resource lookup on every get.
    /// </summary>
    static AskForValueStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.FlagIcon;
    }

    public string Name
    {
        get { return this.name; }
        set { this.name = value; }
    }

    public string Description
    {
        get { return this.description; }
        set { this.description = value; }
    }

    public bool IsEnabled
    {
        get { return this.isEnabled; }
        set { this.isEnabled = value; }
    }

    public bool IsVisible
    {
        get { return this.isVisible; }
        set { this.isVisible = value; }
    }

    public bool IsOptional
    {
        get { return this.isOptional; }
        set { this.isOptional = value; }
    }

    /// <summary>
    /// A new step has IsVisible and IsOptional on; IsEnabled keeps the bool default of
    /// false.
    /// </summary>
    public AskForValueStep() : base()
    {
        // Strings start empty, so a new step has a non-null name and prompt to pass to the context
        // and the dialog.
        this.name = "";
        this.description = "";

        this.isVisible = true;
        this.isOptional = true;
    }

    public override int UniqueId
    {
        get { return 11002; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒰᓎᓝᒉᒾᓜᓎᓛᒉᒲᓗᓙᓞᓝ"); }
    }

    public override string Summary 
    {
        // Formats the decoded pattern with Name as argument 0.
        get { return string.Format(StringDecoder.Decode("ᒰᓎᓝᒉᓒᓗᓙᓞᓝᒉᓏᓛᓘᓖᒉᓝᓑᓎᒉᓞᓜᓎᓛᒉᓊᓗᓍᒉᓙᓞᓝᒉᓒᓝᒉᓒᓗᓝᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒗ"), this.Name); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Shows a window with Description as its prompt and puts the typed answer into the variable Name. Enabled starts the answer with the variable's current value, Visible shows the typed text (off hides it, as for a password) and Optional accepts an empty answer. Cancelling the window fails the step."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            System.Windows.Forms.TextBox input = new System.Windows.Forms.TextBox();
            // Masks the typed characters when the step is set to hide input.
            input.UseSystemPasswordChar = !this.isVisible;
            // Without this, the box starts empty even if the variable already has a value.
            if (this.isEnabled)
            {
                input.Text = executionContext.GetVariable(this.name);
            }
            // A dismissed dialog throws before SetVariable, so the variable keeps its old value.
            if (!UserInputDialog.Ask(this.Title, executionContext.Evaluate(this.description), input))
            {
                throw new System.OperationCanceledException("The input was cancelled.");
            }
            // Only zero length counts as empty, so an answer of spaces passes even when an answer
            // is required.
            if (input.Text.Length == 0 && !this.isOptional)
            {
                throw new System.ArgumentException("An answer is required for the variable '" + this.name + "'.");
            }
            // The typed text is stored as is, without Evaluate, unlike the prompt.
            executionContext.SetVariable(this.name, input.Text);
        });
    }

    /// <summary>
    /// Writes each setting under an element named after its property; LoadFieldWithoutSaveAttr
    /// reads the same names back.
    /// </summary>
    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Write(root, "Name", this.name);
        VariableSteps.Write(root, "Description", this.description);
        VariableSteps.Write(root, "IsEnabled", this.isEnabled);
        VariableSteps.Write(root, "IsVisible", this.isVisible);
        VariableSteps.Write(root, "IsOptional", this.isOptional);
    }

    /// <summary>
    /// bool.Parse throws FormatException on text other than True or False in any case; unknown
    /// names go to the base class.
    /// </summary>
    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        switch (element.Name)
        {
            case "Name":
                this.name = element.InnerText;
                break;
            case "Description":
                this.description = element.InnerText;
                break;
            case "IsEnabled":
                this.isEnabled = bool.Parse(element.InnerText);
                break;
            case "IsVisible":
                this.isVisible = bool.Parse(element.InnerText);
                break;
            case "IsOptional":
                this.isOptional = bool.Parse(element.InnerText);
                break;
            default:
                base.LoadFieldWithoutSaveAttr(element);
                break;
        }
    }
}
