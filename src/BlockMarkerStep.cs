/*
 * Defines a step that does no work when run: Execute returns null and builds no StepResult. Its
 * id, icon, license flag and decoded title, summary and help text are fixed values, and its editor
 * is the shared NoSettingsEditControl.
 */
using BriraVik.Common;
using System.Drawing;
using BriraVik.Step;
using BriraVik.Step.Flow;

public class BlockMarkerStep:MarkedSettingsStep
{

	static Icon icon = StepIcons.Icon06;
	public override int UniqueId
	{
		get { return 4001; }
	}

	public override string Title
	{
		get { return StringDecoder.Decode("ᒮᓗᓍᒉᓘᓏᒉᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᒉᒼᓝᓎᓙᒉᒫᓕᓘᓌᓔ"); }
	}

	public override string QuickHelpText
	{
		get { return HelpTextReader.ReadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᓜᓅᒮᓗᓍᒲᓏᒗᓑᓝᓖ")); }
	}

	public override string Summary
	{
		get
		{
			return StringDecoder.Decode("ᒮᓗᓍᒉᓘᓏᒉᓌᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᒉᓜᓝᓎᓙᒉᓋᓕᓘᓌᓔᒗ");

		}
	}

	public override Icon Icon
	{
		get { return icon; }
	}

	public override StepResult Execute(IExecutionContext executionContext)
	{
		return null;
	}

	public override IStepEditControl CreateStepEditControl(IVariableContainer args)
	{
		return new NoSettingsEditControl(this, args);
	}

	public override bool IsInMinimalLicenseSet
	{
		get { return false; }
	}


}
