/// <summary>
/// Step asking the user to choose the value of the variable Pattern from the choices in Source,
/// with id 11003.
/// </summary>
public class AskForChoiceStep : MacroStep
{
    private static System.Drawing.Icon icon;

    /// <summary>
    /// Used in Execute as a variable name: its value picks the first selection, and the chosen item
    /// is written back to it.
    /// </summary>
    [SaveInApply]
    private string pattern;
    /// <summary>
    /// Evaluated at run time and shown as the dialog prompt.
    /// </summary>
    [SaveInApply]
    private string replacement;
    [SaveInApply]
    private string source;
    [SaveInApply]
    private bool isCaseSensitive;
    [SaveInApply]
    private bool isMultiline;
    [SaveInApply]
    private bool isTrimmed;

    static AskForChoiceStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.PatternIcon;
    }

    public string Pattern
    {
        get { return this.pattern; }
        set { this.pattern = value; }
    }

    public string Replacement
    {
        get { return this.replacement; }
        set { this.replacement = value; }
    }

    public string Source
    {
        get { return this.source; }
        set { this.source = value; }
    }

    public bool IsCaseSensitive
    {
        get { return this.isCaseSensitive; }
        set { this.isCaseSensitive = value; }
    }

    public bool IsMultiline
    {
        get { return this.isMultiline; }
        set { this.isMultiline = value; }
    }

    public bool IsTrimmed
    {
        get { return this.isTrimmed; }
        set { this.isTrimmed = value; }
    }

    /// <summary>
    /// A new step splits choices by line; case-sensitive matching and trimming start off.
    /// </summary>
    public AskForChoiceStep() : base()
    {
        this.pattern = "";
        this.replacement = "";
        this.source = "";

        this.isMultiline = true;
    }

    public override int UniqueId
    {
        get { return 11003; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒶᓞᓕᓝᓒᓙᓕᓎᒉᒬᓑᓘᓒᓌᓎᒉᓀᓒᓗᓍᓘᓠ"); }
    }

    public override string Summary 
    {
        get { return string.Format(StringDecoder.Decode("ᒰᓎᓝᒉᓒᓗᓙᓞᓝᒉᓏᓛᓘᓖᒉᓝᓑᓎᒉᓞᓜᓎᓛᒉᓞᓜᓒᓗᓐᒉᓊᒉᓌᓘᓖᓋᓘᒉᓋᓘᓡᒉᓌᓘᓗᓝᓛᓘᓕᒉᓊᓗᓍᒉᓙᓞᓝᒉᓒᓝᒉᓒᓗᓝᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒗ"), this.Pattern); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Shows a window with Replacement as its prompt and the choices in Source in a list, and puts the chosen one into the variable Pattern. Multiline takes one choice per line (otherwise the choices are separated by commas), Trimmed removes the white space around each choice, and the choice equal to the variable's current value is selected first, compared with or without case as Case sensitive says. Cancelling the window fails the step."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        // Every failure path throws inside the delegate before SetVariable, so a cancelled or
        // empty choice leaves the variable unchanged.
        return VariableSteps.Run(delegate
        {
            System.Windows.Forms.ComboBox input = new System.Windows.Forms.ComboBox();
            // DropDownList stops free typing, so the answer can only be one of the listed items.
            input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // With Multiline off, Source evaluating to "red, green,,blue" splits into "red", "
            // green", "" and "blue". Untrimmed, " green" keeps its space, and the empty piece is
            // dropped below.
            foreach (string choice in executionContext.Evaluate(this.source).Split(this.isMultiline ? '\n' : ','))
            {
                // Without trimming, only a trailing carriage return is removed, so CRLF text split
                // on newlines gives clean lines while leading and trailing spaces stay.
                string item = this.isTrimmed ? choice.Trim() : choice.TrimEnd('\r');
                // Empty pieces from blank lines or doubled separators are skipped, but a
                // whitespace-only piece stays unless trimming is on; duplicates are kept.
                if (item.Length > 0)
                {
                    input.Items.Add(item);
                }
            }

            string current = executionContext.GetVariable(this.pattern);
            // Ordinal comparison matches character codes without culture rules; the ignore-case
            // form lets a current value of "Red" select the item "red".
            System.StringComparison comparison = this.isCaseSensitive ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase;
            foreach (string item in input.Items)
            {
                // The loop stops at the first match, so with duplicate items the earlier one is
                // selected; if none matches, nothing is preselected.
                if (string.Equals(item, current, comparison))
                {
                    input.SelectedItem = item;
                    break;
                }
            }

            // An empty list leaves SelectedItem null, so the step throws even when the dialog is
            // confirmed.
            if (!UserInputDialog.Ask(this.Title, executionContext.Evaluate(this.replacement), input) || input.SelectedItem == null)
            {
                throw new System.OperationCanceledException("No choice was made.");
            }
            // Items holds only the strings added above, so the cast holds.
            executionContext.SetVariable(this.pattern, (string)input.SelectedItem);
        });
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Write(root, "Pattern", this.pattern);
        VariableSteps.Write(root, "Replacement", this.replacement);
        VariableSteps.Write(root, "Source", this.source);
        VariableSteps.Write(root, "IsCaseSensitive", this.isCaseSensitive);
        VariableSteps.Write(root, "IsMultiline", this.isMultiline);
        VariableSteps.Write(root, "IsTrimmed", this.isTrimmed);
    }

    /// <summary>
    /// bool.Parse accepts True or False in any letter case and throws FormatException on other
    /// text; unrecognized element names go to the base class.
    /// </summary>
    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        switch (element.Name)
        {
            case "Pattern":
                this.pattern = element.InnerText;
                break;
            case "Replacement":
                this.replacement = element.InnerText;
                break;
            case "Source":
                this.source = element.InnerText;
                break;
            case "IsCaseSensitive":
                this.isCaseSensitive = bool.Parse(element.InnerText);
                break;
            case "IsMultiline":
                this.isMultiline = bool.Parse(element.InnerText);
                break;
            case "IsTrimmed":
                this.isTrimmed = bool.Parse(element.InnerText);
                break;
            default:
                base.LoadFieldWithoutSaveAttr(element);
                break;
        }
    }
}
