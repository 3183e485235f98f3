/// <summary>
/// Step describing a named flag, with id 11002.
/// </summary>
public class FlagStep : MacroStep
{
    private static System.Drawing.Icon icon;

    private string name;
    private string description;
    private bool isEnabled;
    private bool isVisible;
    private bool isOptional;

    static FlagStep()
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
    /// A new flag is visible and optional but not enabled. IsEnabled keeps the bool default of
    /// false.
    /// </summary>
    public FlagStep() : base()
    {
        this.name = "";
        this.description = "";

        this.isVisible = true;
        this.isOptional = true;
    }

    public override int UniqueId
    {
        get { return  11002; }
    }

    public override string Title
    {
        get { return StringDecryptor.Decrypt("ᒰᓎᓝᒉᒾᓜᓎᓛᒉᒲᓗᓙᓞᓝ"); }
    }

    public override string Summary 
    {
        // Only Name appears in the summary; Description and the three switches are not shown.
        get { return string.Format(StringDecryptor.Decrypt("ᒰᓎᓝᒉᓒᓗᓙᓞᓝᒉᓏᓛᓘᓖᒉᓝᓑᓎᒉᓞᓜᓎᓛᒉᓊᓗᓍᒉᓙᓞᓝᒉᓒᓝᒉᓒᓗᓝᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒗ"), this.Name); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }
}
