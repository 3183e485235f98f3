using System;
using System.Drawing;
using BriraVik.Step;
using BriraVik.Common;
using BriraVik.Step.Flow;

/// <summary>
/// Despite its name, this step only returns a backward jump and sets no status.
/// </summary>
public class SetStatusStep:TextMacroStep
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
		get { return ExecutableFileReader.ReadFileText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᒬᓘᓗᓍᓒᓝᓒᓘᓗᓊᓕᓜᓅᒮᓕᓜᓎᒗᓑᓝᓖ")); }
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
		return new DefaultStepEditControl(this, args);
	}

	public override bool IsInMinimalLicenseSet
	{
		get { return false; }
	}


}
