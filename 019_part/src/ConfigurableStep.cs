using System;

public partial class ConfigurableStep : MacroStep
{
    /// <summary>
    /// Holds the settings edited by StepEditControl2. Strings start empty and flags start false, so
    /// a new step opens with blank pickers and every box unchecked.
    /// </summary>
    public ConfigurableStep()
    {
    }

    #region Properties
    public string Description
    {
        get { return _description; }
        set { _description = value; }
    }

    public string Option2Text
    {
        get { return _option2Text; }
        set { _option2Text = value; }
    }

    public string Version
    {
        get { return _version; }
        set { _version = value; }
    }

    public bool IsEnabled
    {
        get { return _isEnabled; }
        set { _isEnabled = value; }
    }

    public bool Option2Flag
    {
        get { return _option2Flag; }
        set { _option2Flag = value; }
    }

    public bool IsLocked
    {
        get { return _isLocked; }
        set { _isLocked = value; }
    }

    public bool IsDirty
    {
        get { return _isDirty; }
        set { _isDirty = value; }
    }

    public bool IsRequired
    {
        get { return _isRequired; }
        set { _isRequired = value; }
    }

    public string Caption
    {
        get { return _caption; }
        set { _caption = value; }
    }

    public bool IsOptional
    {
        get { return _isOptional; }
        set { _isOptional = value; }
    }

    public string Hint
    {
        get { return _hint; }
        set { _hint = value; }
    }

    public bool IsReadOnly
    {
        get { return _isReadOnly; }
        set { _isReadOnly = value; }
    }

    public string Group
    {
        get { return _group; }
        set { _group = value; }
    }

    public bool IsVisible
    {
        get { return _isVisible; }
        set { _isVisible = value; }
    }

    public string Footer
    {
        get { return _footer; }
        set { _footer = value; }
    }

    public bool IsExpanded
    {
        get { return _isExpanded; }
        set { _isExpanded = value; }
    }

    public string Prefix
    {
        get { return _prefix; }
        set { _prefix = value; }
    }

    public string Suffix
    {
        get { return _suffix; }
        set { _suffix = value; }
    }

    public string Kind
    {
        get { return _kind; }
        set { _kind = value; }
    }

    public string Option11Text
    {
        get { return _option11Text; }
        set { _option11Text = value; }
    }

    public bool IsCollapsible
    {
        get { return _isCollapsible; }
        set { _isCollapsible = value; }
    }

    public bool Option11Flag
    {
        get { return _option11Flag; }
        set { _option11Flag = value; }
    }

    public bool IsSelectable
    {
        get { return _isSelectable; }
        set { _isSelectable = value; }
    }

    public bool IsFrozen
    {
        get { return _isFrozen; }
        set { _isFrozen = value; }
    }

    public string FirstValue
    {
        get { return _firstValue; }
        set { _firstValue = value; }
    }

    /// <summary>
    /// Serves as the enabled flag for FirstValue in the editor mapping.
    /// </summary>
    public bool IsPinned
    {
        get { return _isPinned; }
        set { _isPinned = value; }
    }

    public string SecondValue
    {
        get { return _secondValue; }
        set { _secondValue = value; }
    }

    /// <summary>
    /// Serves as the enabled flag for SecondValue in the editor mapping.
    /// </summary>
    public bool IsSealed
    {
        get { return _isSealed; }
        set { _isSealed = value; }
    }

    public string ThirdValue
    {
        get { return _thirdValue; }
        set { _thirdValue = value; }
    }

    public bool ThirdValueEnabled
    {
        get { return _thirdValueEnabled; }
        set { _thirdValueEnabled = value; }
    }

    public string FourthValue
    {
        get { return _fourthValue; }
        set { _fourthValue = value; }
    }

    public bool FourthValueEnabled
    {
        get { return _fourthValueEnabled; }
        set { _fourthValueEnabled = value; }
    }

    public string FifthValue
    {
        get { return _fifthValue; }
        set { _fifthValue = value; }
    }

    public bool FifthValueEnabled
    {
        get { return _fifthValueEnabled; }
        set { _fifthValueEnabled = value; }
    }

    public string SixthValue
    {
        get { return _sixthValue; }
        set { _sixthValue = value; }
    }

    public bool SixthValueEnabled
    {
        get { return _sixthValueEnabled; }
        set { _sixthValueEnabled = value; }
    }

    public string SeventhValue
    {
        get { return _seventhValue; }
        set { _seventhValue = value; }
    }

    public bool SeventhValueEnabled
    {
        get { return _seventhValueEnabled; }
        set { _seventhValueEnabled = value; }
    }

    public string EighthValue
    {
        get { return _eighthValue; }
        set { _eighthValue = value; }
    }

    public bool EighthValueEnabled
    {
        get { return _eighthValueEnabled; }
        set { _eighthValueEnabled = value; }
    }

    public string NinthValue
    {
        get { return _ninthValue; }
        set { _ninthValue = value; }
    }

    public bool NinthValueEnabled
    {
        get { return _ninthValueEnabled; }
        set { _ninthValueEnabled = value; }
    }

    public string TenthValue
    {
        get { return _tenthValue; }
        set { _tenthValue = value; }
    }

    public bool TenthValueEnabled
    {
        get { return _tenthValueEnabled; }
        set { _tenthValueEnabled = value; }
    }

    public string EleventhValue
    {
        get { return _eleventhValue; }
        set { _eleventhValue = value; }
    }

    public bool EleventhValueEnabled
    {
        get { return _eleventhValueEnabled; }
        set { _eleventhValueEnabled = value; }
    }

    public string TwelfthValue
    {
        get { return _twelfthValue; }
        set { _twelfthValue = value; }
    }

    public bool TwelfthValueEnabled
    {
        get { return _twelfthValueEnabled; }
        set { _twelfthValueEnabled = value; }
    }

    public string ThirteenthValue
    {
        get { return _thirteenthValue; }
        set { _thirteenthValue = value; }
    }

    public bool ThirteenthValueEnabled
    {
        get { return _thirteenthValueEnabled; }
        set { _thirteenthValueEnabled = value; }
    }

    public string FourteenthValue
    {
        get { return _fourteenthValue; }
        set { _fourteenthValue = value; }
    }

    public bool FourteenthValueEnabled
    {
        get { return _fourteenthValueEnabled; }
        set { _fourteenthValueEnabled = value; }
    }

    public string FifteenthValue
    {
        get { return _fifteenthValue; }
        set { _fifteenthValue = value; }
    }

    public bool FifteenthValueEnabled
    {
        get { return _fifteenthValueEnabled; }
        set { _fifteenthValueEnabled = value; }
    }

    public string SixteenthValue
    {
        get { return _sixteenthValue; }
        set { _sixteenthValue = value; }
    }

    public bool SixteenthValueEnabled
    {
        get { return _sixteenthValueEnabled; }
        set { _sixteenthValueEnabled = value; }
    }
    #endregion

    #region Overrides

    public override int UniqueId
    {
        // The same constant for every instance of this step.
        get { return 12003; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒰᓎᓝᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕᒐᓜᒉᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"); }
    }

    public override string QuickHelpText
    {
        // The help text is loaded by a fixed resource name on every get and is not cached here.
        get { return LoadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᓀᓒᓗᓍᓘᓠᒬᓘᓗᓝᓛᓘᓕᓜᓅᒰᓎᓝᒬᓘᓗᓝᓛᓘᓕᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜᒗᓑᓝᓖ")); }
    }

    public override string Summary
    {
        // Built fresh on every get: a fixed opening, the From-control fields formatted by
        // SummaryFormatter, then fixed closing text. Changes to the To-control or variable fields
        // do not alter it.
        get
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(StringDecoder.Decode("ᒰᓎᓝᒉᓙᓛᓘᓙᓎᓛᓝᓒᓎᓜᒉᓘᓏᒉᓝᓑᓎᒉᓠᓒᓗᓍᓘᓠᒉᓌᓘᓗᓝᓛᓘᓕᒉᓠᓒᓝᓑᒉ"));
            sb.Append(
                SummaryFormatter.Format(
                IsVisible, Group, IsOptional, Caption, IsReadOnly, Hint, IsExpanded,
                Footer, IsCollapsible, Prefix, Suffix, Kind, Option11Text));
            sb.Append(StringDecoder.Decode("ᒗ"));
            return sb.ToString();
        }
    }

    /// <summary>
    /// Runs once per type, so every instance shares one icon object.
    /// </summary>
    static ConfigurableStep()
    {
        icon = BriraVik.Step.Window.StepIcons.LoadSeventhIcon();
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override IStepEditControl CreateStepEditControl(IStepContext args)
    {
        // The editor gets this instance itself. ApplyChanges writes into it directly, while
        // GetStepTemplateClone works on a copy.
        return new StepEditControl2(this, args);
    }
    #endregion

    private static System.Drawing.Icon icon;

    /// <summary>
    /// Strings default to "" rather than null, so a new step gives the editor empty text for each
    /// field.
    /// </summary>
    private string _description = "";
    private string _option2Text = "";
    private string _version = "";
    private bool _isEnabled;
    private bool _option2Flag;
    private bool _isLocked;
    private bool _isDirty;
    private bool _isRequired;

    private string _caption = "";
    private bool _isOptional;
    private string _hint = "";
    private bool _isReadOnly;
    private string _group = "";
    private bool _isVisible;
    private string _footer = "";
    private bool _isExpanded;
    private string _prefix = "";
    private string _suffix = "";
    private string _kind = "";
    private string _option11Text = "";
    private bool _isCollapsible;
    private bool _option11Flag;
    private bool _isSelectable;
    private bool _isFrozen;

    /// <summary>
    /// Each string is paired with the flag that follows it. The first two pairs use IsPinned and
    /// IsSealed as their flags.
    /// </summary>
    private string _firstValue = "";
    private bool _isPinned;
    private string _secondValue = "";
    private bool _isSealed;
    private string _thirdValue = "";
    private bool _thirdValueEnabled;
    private string _fourthValue = "";
    private bool _fourthValueEnabled;
    private string _fifthValue = "";
    private bool _fifthValueEnabled;
    private string _sixthValue = "";
    private bool _sixthValueEnabled;
    private string _seventhValue = "";
    private bool _seventhValueEnabled;
    private string _eighthValue = "";
    private bool _eighthValueEnabled;
    private string _ninthValue = "";
    private bool _ninthValueEnabled;
    private string _tenthValue = "";
    private bool _tenthValueEnabled;
    private string _eleventhValue = "";
    private bool _eleventhValueEnabled;
    private string _twelfthValue = "";
    private bool _twelfthValueEnabled;
    private string _thirteenthValue = "";
    private bool _thirteenthValueEnabled;
    private string _fourteenthValue = "";
    private bool _fourteenthValueEnabled;
    private string _fifteenthValue = "";
    private bool _fifteenthValueEnabled;
    private string _sixteenthValue = "";
    private bool _sixteenthValueEnabled;
}
