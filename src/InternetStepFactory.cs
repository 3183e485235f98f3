using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BriraVik.Step.Internet;

/// <summary>
/// Factory for the internet steps: it maps the ids 15001 (download a file) and 15002 (open a web
/// page) to new step instances and lists them in one category under the URL icon.
/// </summary>
public class InternetStepFactory : IStepFactoryAssembly
{
	private const string CategoryName = "Internet";

	private LinkedList<IStepInfo> availableSteps = new LinkedList<IStepInfo>();

	private readonly LinkedList<IStepCategory> categories = new LinkedList<IStepCategory>();

	public InternetStepFactory()
	{
		categories.AddLast(new StepCategory(CategoryName, getFromURLIcon));
		foreach (int id in new int[] { 15001, 15002 })
		{
			availableSteps.AddLast(new StepListEntry(id, CreateStep(id).Title, CategoryName, getFromURLIcon));
		}
	}

	public IStep CreateStep(int id)
	{
		switch (id)
		{
			case 15001:
				return new DownloadStep();
			case 15002:
				return new WebPageStep();
			default:
				return null;
		}
	}

	public LinkedList<IStepInfo> AvailableSteps()
	{
		return availableSteps;
	}

	public LinkedList<IStepCategory> AvailableCategories()
	{
		return categories;
	}

	/// <summary>
	/// Loaded once when the type is first used and shared by all instances.
	/// </summary>
	private static Icon getFromURLIcon = StepIcons.GetURLStepIcon();
}
