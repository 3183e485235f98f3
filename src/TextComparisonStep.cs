using System.Drawing;

public partial class TextComparisonStep : MarkedSettingsStep
{
  /// <summary>
  /// Fields start at their defaults: null texts, false flags and the zero value of Operator.
  /// </summary>
  [SaveInApply]
  private TextComparisonStep.Operator variant;
  [SaveInApply]
  private string name;
  [SaveInApply]
  private string subtitle;
  [SaveInApply]
  private bool active;
  [SaveInApply]
  private bool visible;
  [SaveInApply]
  private string description;
  private static Icon icon;

  public TextComparisonStep.Operator Comparison
  {
    get
    {
      return this.variant;
    }
    set
    {
      this.variant = value;
    }
  }

  public string Text
  {
    get
    {
      return this.name;
    }
    set
    {
      this.name = value;
    }
  }

  public string CompareWith
  {
    get
    {
      return this.subtitle;
    }
    set
    {
      this.subtitle = value;
    }
  }

  public bool MatchCase
  {
    get
    {
      return this.active;
    }
    set
    {
      this.active = value;
    }
  }

  public bool Negated
  {
    get
    {
      return this.visible;
    }
    set
    {
      this.visible = value;
    }
  }

  public string Description
  {
    get
    {
      return this.description;
    }
    set
    {
      this.description = value;
    }
  }

  /// <summary>
  /// Fixed identifier for this step type; it differs from NumberComparisonStep's 4004.
  /// </summary>
  public override int UniqueId
  {
    get
    {
      return 4013;
    }
  }

  public override string Title
  {
    get
    {
      return StringDecoder.Decode("ᒻᓎᓐᓞᓕᓊᓛᒉᒮᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕ");
    }
  }

  public override string QuickHelpText
  {
    get
    {
      // The help file's name is decoded and the file is read through HelpTextReader on every
      // call, so nothing is cached between calls.
      return HelpTextReader.ReadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᓜᓅᒻᓎᓐᓎᓡᒗᓑᓝᓖ"));
    }
  }

  public override Icon Icon
  {
    get
    {
      // Returns the shared static icon, so disposing it would affect every TextComparisonStep.
      return TextComparisonStep.icon;
    }
  }

  /// <summary>
  /// Each call builds a new edit control tied to this instance.
  /// </summary>
  public override IStepEditControl CreateStepEditControl(IVariableContainer args)
  {
    return new TextComparisonEditControl(this, args);
  }

  public override bool IsInMinimalLicenseSet
  {
    get
    {
      return false;
    }
  }

  /// <summary>
  /// Loads the icon once per type, before the Icon getter can first be read.
  /// </summary>
  static TextComparisonStep()
  {
    TextComparisonStep.icon = BriraVik.Step.Flow.StepIcons.Icon13;
  }
}
