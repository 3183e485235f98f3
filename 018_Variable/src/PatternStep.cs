/// <summary>
/// Step holding a pattern, a replacement and a source text, with id 11003.
/// </summary>
public class PatternStep : MacroStep
{
    private static System.Drawing.Icon icon;

    [SaveInApply]
    private string pattern;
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

    static PatternStep()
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
    /// Strings start empty. Multiline defaults to on, while case sensitivity and trimming default
    /// to off.
    /// </summary>
    public PatternStep() : base()
    {
        this.pattern = "";
        this.replacement = "";
        this.source = "";

        this.isMultiline = true;
    }

    public override int UniqueId
    {
        get { return  11003; }
    }

    public override string Title
    {
        get { return StringDecryptor.Decrypt("ᒶᓞᓕᓝᓒᓙᓕᓎᒉᒬᓑᓘᓒᓌᓎᒉᓀᓒᓗᓍᓘᓠ"); }
    }

    public override string Summary 
    {
        // Only Pattern is formatted into the summary; Replacement, Source and the switches are
        // left out.
        get { return string.Format(StringDecryptor.Decrypt("ᒰᓎᓝᒉᓒᓗᓙᓞᓝᒉᓏᓛᓘᓖᒉᓝᓑᓎᒉᓞᓜᓎᓛᒉᓞᓜᓒᓗᓐᒉᓊᒉᓌᓘᓖᓋᓘᒉᓋᓘᓡᒉᓌᓘᓗᓝᓛᓘᓕᒉᓊᓗᓍᒉᓙᓞᓝᒉᓒᓝᒉᓒᓗᓝᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒗ"), this.Pattern); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Replaces every match of the regular expression Pattern in the value of the Source variable with Replacement, and stores the result back in Source. Trimming removes the white space around the value first."; }
    }

    public override IStepEditControl CreateStepEditControl(IStepEditArgs args)
    {
        return new VariableStepEditor(this, args);
    }

    public override ExecutionResult Execute(ExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            string text = executionContext.GetVariable(this.source);
            if (this.isTrimmed)
            {
                text = text.Trim();
            }

            System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None;
            if (!this.isCaseSensitive)
            {
                options |= System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            }
            if (this.isMultiline)
            {
                options |= System.Text.RegularExpressions.RegexOptions.Multiline;
            }
            executionContext.SetVariable(this.source, System.Text.RegularExpressions.Regex.Replace(text,
                executionContext.Evaluate(this.pattern), executionContext.Evaluate(this.replacement), options));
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
