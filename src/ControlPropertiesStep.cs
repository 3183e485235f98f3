/*
 * Stores every setting the ControlPropertiesEditor edits as plain get/set properties over string
 * and bool fields, with no validation or change notification. CreateStepEditControl hands this
 * instance to a new editor, which reads it in UpdateContents and writes back to it in
 * ApplyChanges. The overrides supply a fixed id, a decoded title, help text looked up by a decoded
 * key, an icon loaded once for the type, and a Summary built from the From-control fields.
 */
using System;

public partial class ControlPropertiesStep : MarkedSettingsStep
{
    /// <summary>
    /// Holds the settings edited by ControlPropertiesEditor. Strings start empty and flags start false, so
    /// a new step opens with blank pickers and every box unchecked.
    /// </summary>
    public ControlPropertiesStep()
    {
    }

    #region Properties
    /// <summary>
    /// Description through IsRequired mirror myToWindowControl in the editor. Each setter stores
    /// exactly what it is given, with no checks.
    /// </summary>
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

    /// <summary>
    /// Caption through IsSelectable mirror myFromWindowControl. All of them except Option11Flag,
    /// IsSelectable and IsFrozen also feed Summary.
    /// </summary>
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

    /// <summary>
    /// FirstValue through SixteenthValue hold picker texts, each with an enable flag. The first two
    /// flags are named IsPinned and IsSealed rather than ...ValueEnabled, so the pairs match by
    /// position, not by name.
    /// </summary>
    public string FirstValue
    {
        get { return _firstValue; }
        set { _firstValue = value; }
    }

    /// <summary>
    /// Enable flag for FirstValue, which the editor ties to the Return Left check box.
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
    /// Enable flag for SecondValue, which the editor ties to the Return Top check box.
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

    /// <summary>
    /// Fifth through Eighth map to the From pickers, and Ninth through Twelfth to the To pickers,
    /// each in Left, Top, Width, Height order.
    /// </summary>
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

    /// <summary>
    /// Thirteenth through Sixteenth map to the Wait condition, timeout, WaitMimimum and position
    /// pickers, in that order.
    /// </summary>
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

    /// <summary>
    /// A fixed constant, the same for every instance of this type.
    /// </summary>
    public override int UniqueId
    {
        get { return 12003; }
    }

    /// <summary>
    /// Decoded on each get rather than cached.
    /// </summary>
    public override string Title
    {
        get { return StringDecoder.Decode("ᒰᓎᓝᒉᓊᒉᓀᓒᓗᓍᓘᓠᒉᒬᓘᓗᓝᓛᓘᓕᒐᓜᒉᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"); }
    }

    public override string QuickHelpText
    {
        // Looks up help text through HelpTextReader with a decoded key, once on every get.
        get { return HelpTextReader.ReadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᓀᓒᓗᓍᓘᓠᒬᓘᓗᓝᓛᓘᓕᓜᓅᒰᓎᓝᒬᓘᓗᓝᓛᓘᓕᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜᒗᓑᓝᓖ")); }
    }

    public override string Summary
    {
        // Built fresh on every get: a fixed opening, the From-control fields formatted by
        // CriteriaTextBuilder, then fixed closing text. Changes to the To-control or variable fields
        // do not alter it.
        get
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(StringDecoder.Decode("ᒰᓎᓝᒉᓙᓛᓘᓙᓎᓛᓝᓒᓎᓜᒉᓘᓏᒉᓝᓑᓎᒉᓠᓒᓗᓍᓘᓠᒉᓌᓘᓗᓝᓛᓘᓕᒉᓠᓒᓝᓑᒉ"));
            // The arguments are passed by position, and many of them share a type, so swapping two
            // strings or two flags here would still compile.
            sb.Append(
                CriteriaTextBuilder.BuildCriteriaText(
                IsVisible, Group, IsOptional, Caption, IsReadOnly, Hint, IsExpanded,
                Footer, IsCollapsible, Prefix, Suffix, Kind, Option11Text));
            // Ends the text with a decoded closing piece.
            sb.Append(StringDecoder.Decode("ᒗ"));
            return sb.ToString();
        }
    }

    /// <summary>
    /// Runs once for the type before its first use, so every instance shares one icon object.
    /// </summary>
    static ControlPropertiesStep()
    {
        icon = BriraVik.Step.Window.StepIcons.LoadSeventhIcon();
    }

    public override System.Drawing.Icon Icon
    {
        // Returns the shared static icon, not a copy for each instance.
        get { return icon; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        // Passes this instance itself, so the editor's ApplyChanges writes straight into it rather
        // than into a copy.
        return new ControlPropertiesEditor(this, args);
    }
    #endregion

    /// <summary>
    /// Assigned only by the static constructor.
    /// </summary>
    private static System.Drawing.Icon icon;

    /// <summary>
    /// Every backing field carries [SaveInApply]. A new field added for the editor should carry it
    /// as well and be wired into both SaveToStep and UpdateContents.
    /// </summary>
    [SaveInApply]
    private string _description = "";
    [SaveInApply]
    private string _option2Text = "";
    [SaveInApply]
    private string _version = "";
    [SaveInApply]
    private bool _isEnabled;
    [SaveInApply]
    private bool _option2Flag;
    [SaveInApply]
    private bool _isLocked;
    [SaveInApply]
    private bool _isDirty;
    [SaveInApply]
    private bool _isRequired;

    /// <summary>
    /// The backing fields for the From-control settings. The strings start empty and the flags
    /// start false.
    /// </summary>
    [SaveInApply]
    private string _caption = "";
    [SaveInApply]
    private bool _isOptional;
    [SaveInApply]
    private string _hint = "";
    [SaveInApply]
    private bool _isReadOnly;
    [SaveInApply]
    private string _group = "";
    [SaveInApply]
    private bool _isVisible;
    [SaveInApply]
    private string _footer = "";
    [SaveInApply]
    private bool _isExpanded;
    [SaveInApply]
    private string _prefix = "";
    [SaveInApply]
    private string _suffix = "";
    [SaveInApply]
    private string _kind = "";
    [SaveInApply]
    private string _option11Text = "";
    [SaveInApply]
    private bool _isCollapsible;
    [SaveInApply]
    private bool _option11Flag;
    [SaveInApply]
    private bool _isSelectable;
    [SaveInApply]
    private bool _isFrozen;

    /// <summary>
    /// The backing fields for the sixteen picker texts and their enable flags, in the same order as
    /// the properties.
    /// </summary>
    [SaveInApply]
    private string _firstValue = "";
    [SaveInApply]
    private bool _isPinned;
    [SaveInApply]
    private string _secondValue = "";
    [SaveInApply]
    private bool _isSealed;
    [SaveInApply]
    private string _thirdValue = "";
    [SaveInApply]
    private bool _thirdValueEnabled;
    [SaveInApply]
    private string _fourthValue = "";
    [SaveInApply]
    private bool _fourthValueEnabled;
    [SaveInApply]
    private string _fifthValue = "";
    [SaveInApply]
    private bool _fifthValueEnabled;
    [SaveInApply]
    private string _sixthValue = "";
    [SaveInApply]
    private bool _sixthValueEnabled;
    [SaveInApply]
    private string _seventhValue = "";
    [SaveInApply]
    private bool _seventhValueEnabled;
    [SaveInApply]
    private string _eighthValue = "";
    [SaveInApply]
    private bool _eighthValueEnabled;
    [SaveInApply]
    private string _ninthValue = "";
    [SaveInApply]
    private bool _ninthValueEnabled;
    [SaveInApply]
    private string _tenthValue = "";
    [SaveInApply]
    private bool _tenthValueEnabled;
    [SaveInApply]
    private string _eleventhValue = "";
    [SaveInApply]
    private bool _eleventhValueEnabled;
    [SaveInApply]
    private string _twelfthValue = "";
    [SaveInApply]
    private bool _twelfthValueEnabled;
    [SaveInApply]
    private string _thirteenthValue = "";
    [SaveInApply]
    private bool _thirteenthValueEnabled;
    [SaveInApply]
    private string _fourteenthValue = "";
    [SaveInApply]
    private bool _fourteenthValueEnabled;
    [SaveInApply]
    private string _fifteenthValue = "";
    [SaveInApply]
    private bool _fifteenthValueEnabled;
    [SaveInApply]
    private string _sixteenthValue = "";
    [SaveInApply]
    private bool _sixteenthValueEnabled;
}
