/*
 * Holds the settings of a step that compares two numbers: two number texts, a comparison operator
 * and a negation flag, each in a [SaveInApply] field reached through a public property. The host
 * gets a fixed id, a decoded title, help text and a shared icon, and edits the settings through a
 * NumberComparisonEditControl built around this step.
 */
using System.Drawing;

public partial class NumberComparisonStep : MarkedSettingsStep
{
  [SaveInApply]
  private string caption;
  [SaveInApply]
  private string subtitle;
  [SaveInApply]
  private NumberComparisonStep.Operator editorKind;
  [SaveInApply]
  private bool isEnabled;
  private static Icon icon;

  /// <summary>
  /// The property names differ from their backing fields: FirstNumber uses caption, SecondNumber
  /// uses subtitle, Comparison uses editorKind.
  /// </summary>
  public string FirstNumber
  {
    get
    {
      return this.caption;
    }
    set
    {
      this.caption = value;
    }
  }

  public string SecondNumber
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

  public NumberComparisonStep.Operator Comparison
  {
    get
    {
      return this.editorKind;
    }
    set
    {
      this.editorKind = value;
    }
  }

  /// <summary>
  /// Negated reads and writes isEnabled.
  /// </summary>
  public bool Negated
  {
    get
    {
      return this.isEnabled;
    }
    set
    {
      this.isEnabled = value;
    }
  }

  /// <summary>
  /// The host receives this fixed identifier for the step type; it differs from the value
  /// TextComparisonStep returns.
  /// </summary>
  public override int UniqueId
  {
    get
    {
      return 4004;
    }
  }

  public override string Title
  {
    get
    {
      return StringDecoder.Decode("ᒷᓞᓖᓎᓛᓒᓌᒉᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕ");
    }
  }

  public override string QuickHelpText
  {
    get
    {
      // The file name is decoded and the file read again on each access.
      return HelpTextReader.ReadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᓜᓅᒷᓞᓖᓎᓛᓒᓌᒗᓑᓝᓖ"));
    }
  }

  public override Icon Icon
  {
    get
    {
      return NumberComparisonStep.icon;
    }
  }

  public override IStepEditControl CreateStepEditControl(IVariableContainer args)
  {
    // Each call builds a new control that holds this step, so it can read and set the properties
    // above.
    return new NumberComparisonEditControl(this, args);
  }

  public override bool IsInMinimalLicenseSet
  {
    get
    {
      return false;
    }
  }

  /// <summary>
  /// Runs once per type before first use, so every NumberComparisonStep shares one Icon object.
  /// </summary>
  static NumberComparisonStep()
  {
    NumberComparisonStep.icon = BriraVik.Step.Flow.StepIcons.Icon11;
  }
}
