using System.Collections.Generic;
using BriraVik.Base;
using System.Windows.Forms;
using System.Drawing;
using BriraVik.GUI.WizardSteps;
using BriraVik.GUI;
using BriraVik.GUI.WizardSteps.Guidelines;
using BriraVik.Step.Internet;
using mshtml;

public class InternetSteps : StepBase
{
	private LinkedList<StepDefinition> availableSteps;

	public LinkedList<StepDefinition> AvailableSteps()
	{
		return availableSteps;
	}

	/// <summary>
	/// Loaded once when the type is first used and shared by all instances.
	/// </summary>
	private static Icon getFromURLIcon = StepIcons.GetURLStepIcon();
}
