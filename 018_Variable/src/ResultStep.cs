/// <summary>
/// Step holding a file Path, with id 11005. It uses ResultIcon.
/// </summary>
public class ResultStep : MacroStep
{
    private static System.Drawing.Icon icon;

    private string path;

    static ResultStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.ResultIcon;
    }

    public string Path
    {
        get { return this.path; }
        set { this.path = value; }
    }

    public ResultStep() : base()
    {
        // Path starts empty; nothing here checks that it exists.
        this.path = "";
    }

    public override int UniqueId
    {
        get { return 11005; }
    }

    public override string Title
    {
        get { return StringDecryptor.Decrypt("ᒵᓘᓊᓍᒉᒿᓊᓛᓒᓊᓋᓕᓎᓜᒉᓏᓛᓘᓖᒉᓊᒉᒯᓒᓕᓎ"); }
    }

    public override string Summary
    {
        // Path is the only format argument.
        get { return string.Format(StringDecryptor.Decrypt("ᒻᓎᓊᓍᒉᓝᓑᓎᒉᓟᓊᓕᓞᓎᓜᒉᓘᓏᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜᒉᓍᓎᓏᓒᓗᓎᓍᒉᓖᓊᓌᓛᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜᒉᓏᓛᓘᓖᒉᒋᓤᒙᓦᒋᒗ"), this.Path); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }
}
