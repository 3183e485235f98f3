using BriraVik.Base;
using System.Drawing;
using BriraVik.GUI;
using BriraVik.Step.Window;

/// <summary>
/// Provides a window step with its own edit control.
/// </summary>
public class DefaultStep : MacroStep
{
	private static Icon WindowAvailableIcon = BriraVik.Step.Window.StepIcons.LoadEighthIcon();

	public bool IsEnabled { get; set; }

	public string Description { get; set; }

	public bool OptionBEnabled { get; set; }

	public string OptionBText { get; set; }

	public bool IsLocked { get; set; }

	public string Version { get; set; }

	public bool IsDirty { get; set; }

	public string Caption { get; set; }

	public bool IsRequired { get; set; }

	public string Hint { get; set; }

	public bool IsOptional { get; set; }

	public string Group { get; set; }

	public bool IsReadOnly { get; set; }

	public string Footer { get; set; }

	public bool IsVisible { get; set; }

	public string Prefix { get; set; }

	public override int UniqueId
	{
		// This value must stay equal to the CreateStep case that builds this type. Otherwise a
		// saved or listed step is recreated as a different one.
		get { return 12005; }
	}

	public override string Title
	{
		get { return StringDecoder.Decode("ᒰᓎᓝᒉᓝᓑᓎᒉᒯᓘᓛᓎᓐᓛᓘᓞᓗᓍᒉᓀᓒᓗᓍᓘᓠᒐᓜᒉᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜ"); }
	}

	public override string QuickHelpText
	{
		get { return Language.GetHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᓀᓒᓗᓍᓘᓠᓅᒰᓎᓝᒯᓘᓛᓎᓐᓛᓘᓞᓗᓍᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜᒗᓑᓝᓖ")); }
	}

	public override string Summary
	{
		get { return StringDecoder.Decode("ᒰᓎᓝᒉᓙᓛᓘᓙᓎᓛᓝᓒᓎᓜᒉᓘᓏᒉᓝᓑᓎᒉᓏᓘᓛᓎᓐᓛᓘᓞᓗᓍᒉᓠᓒᓗᓍᓘᓠᒉᓊᓗᓍᒉᓠᓛᓒᓝᓎᒉᓝᓑᓎᓖᒉᓒᓗᓝᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜᒗ"); }
	}

	public override Icon Icon
	{
		get { return WindowAvailableIcon; }
	}

	/// <summary>
	/// A new editor is built on every call. It is bound to this step and the given context.
	/// </summary>
	public override IStepEditControl CreateStepEditControl(IStepContext args)
	{
		return new StepEditorControl(this, args);
	}
}
