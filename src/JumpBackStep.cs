using System;
using System.Drawing;
using BriraVik.Step;
using BriraVik.Common;
using BriraVik.Step.Flow;

/// <summary>
/// Ends one pass of the loop it is in: it only asks the run to jump back to the looping step.
/// </summary>
public class JumpBackStep:MarkedSettingsStep
{

	static Icon icon = StepIcons.Icon05;

	public override int UniqueId
	{
		get { return 4011; }
	}

	public override string Title
	{
		get { return StringDecoder.Decode("ᒮᓕᓜᓎ"); }
	}

	public override string QuickHelpText
	{
		get { return HelpTextReader.ReadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᓜᓅᒮᓕᓜᓎᒗᓑᓝᓖ")); }
	}

	public override string Summary
	{
		get
		{
			return StringDecoder.Decode("ᒮᓕᓜᓎᒉᒑᓒᓏᒉᓝᓑᓎᒉᓒᓏᒉᓌᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᒉᓊᓋᓘᓟᓎᒉᓏᓊᓒᓕᓎᓍᒒᒕᒉᓛᓞᓗᒉᓝᓑᓎᒉᓜᓝᓎᓙᒉᓋᓕᓘᓌᓔᒉᓋᓎᓕᓘᓠᒗ");

		}
	}

	public override Icon Icon
	{
		get { return icon; }
	}
	/// <summary>
	/// Always asks the runner to jump backward. The target is chosen by the runner, not by this
	/// step, and no variables or state are touched.
	/// </summary>
	public override StepResult Execute(IExecutionContext executionContext)
	{
		StepResult result = new StepResult();
		result.ResultCode = StepResult.OutcomeStatus.JumpToBackward;
		return result;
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
