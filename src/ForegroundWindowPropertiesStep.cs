using System.Drawing;
using BriraVik.Step.Window;

/// <summary>
/// Provides a window step with its own edit control. Running it reads the foreground window into
/// the ticked variables. Its title and labels are hidden; this is a reading of its eight pairs:
/// IsEnabled/Description the title, OptionBEnabled/OptionBText the class, IsLocked/Version the
/// handle, IsDirty/Caption the process id (the editor's left column), IsRequired/Hint the width,
/// IsOptional/Group the height, IsReadOnly/Footer the left edge and IsVisible/Prefix the top edge
/// on the screen (its right column, as the running editor labels it).
/// </summary>
public class ForegroundWindowPropertiesStep : MarkedSettingsStep
{
	private static Icon WindowAvailableIcon = BriraVik.Step.Window.StepIcons.LoadEighthIcon();

	[field: SaveInApply]
	public bool IsEnabled { get; set; }

	[field: SaveInApply]
	public string Description { get; set; }

	[field: SaveInApply]
	public bool OptionBEnabled { get; set; }

	[field: SaveInApply]
	public string OptionBText { get; set; }

	[field: SaveInApply]
	public bool IsLocked { get; set; }

	[field: SaveInApply]
	public string Version { get; set; }

	[field: SaveInApply]
	public bool IsDirty { get; set; }

	[field: SaveInApply]
	public string Caption { get; set; }

	[field: SaveInApply]
	public bool IsRequired { get; set; }

	[field: SaveInApply]
	public string Hint { get; set; }

	[field: SaveInApply]
	public bool IsOptional { get; set; }

	[field: SaveInApply]
	public string Group { get; set; }

	[field: SaveInApply]
	public bool IsReadOnly { get; set; }

	[field: SaveInApply]
	public string Footer { get; set; }

	[field: SaveInApply]
	public bool IsVisible { get; set; }

	[field: SaveInApply]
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
		get { return HelpTextReader.ReadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᓀᓒᓗᓍᓘᓠᓅᒰᓎᓝᒯᓘᓛᓎᓐᓛᓘᓞᓗᓍᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜᒗᓑᓝᓖ")); }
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
	public override IStepEditControl CreateStepEditControl(IVariableContainer args)
	{
		return new ForegroundWindowPropertiesEditor(this, args);
	}

	public override StepResult Execute(IExecutionContext executionContext)
	{
		System.IntPtr window = WindowSteps.FindWindow(executionContext, false, "", false, "");
		Rectangle bounds = WindowSteps.Bounds(window);
		int processId;
		User32.GetWindowThreadProcessId(window, out processId);
		WindowSteps.Store(executionContext, IsEnabled, Description, WindowSteps.Text(window));
		WindowSteps.Store(executionContext, OptionBEnabled, OptionBText, WindowSteps.ClassName(window));
		WindowSteps.Store(executionContext, IsLocked, Version, window.ToInt64());
		WindowSteps.Store(executionContext, IsDirty, Caption, processId);
		WindowSteps.Store(executionContext, IsRequired, Hint, bounds.Width);
		WindowSteps.Store(executionContext, IsOptional, Group, bounds.Height);
		WindowSteps.Store(executionContext, IsReadOnly, Footer, bounds.Left);
		WindowSteps.Store(executionContext, IsVisible, Prefix, bounds.Top);
		return new StepResult();
	}
}
