/// <summary>
/// Step holding a pattern, a replacement and a source text, with id 11003.
/// </summary>
public class PatternStep : MacroStep
{
    private static System.Drawing.Icon icon;

    private string pattern;
    private string replacement;
    private string source;
    private bool isCaseSensitive;
    private bool isMultiline;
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
}
