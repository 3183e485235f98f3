using System.Collections.Generic;

/// <summary>
/// Factory for the flow steps: it maps the ids 4001, 4004, 4011, 4013, 4106, 4107 and 4109 to new step
/// instances and lists them in one category. None of them is in the minimal licence set, so the
/// step catalogue leaves them out; macros and templates that hold them still load them by id.
/// </summary>
public class FlowStepFactory : IStepFactoryAssembly
{
	private const string CategoryName = "Flow";

	private readonly LinkedList<IStepInfo> steps = new LinkedList<IStepInfo>();

	private readonly LinkedList<IStepCategory> categories = new LinkedList<IStepCategory>();

	public FlowStepFactory()
	{
		categories.AddLast(new StepCategory(CategoryName, BriraVik.Step.Flow.StepIcons.Icon16));
		foreach (int id in new int[] { 4001, 4004, 4011, 4013, 4106, 4107, 4109 })
		{
			IStep step = CreateStep(id);
			steps.AddLast(new StepListEntry(id, step.Title, CategoryName, step.Icon));
		}
	}

	public IStep CreateStep(int id)
	{
		switch (id)
		{
			case 4001:
				return new BlockMarkerStep();
			case 4004:
				return new NumberComparisonStep();
			case 4011:
				return new JumpBackStep();
			case 4013:
				return new TextComparisonStep();
			case 4106:
				return new FileLoopStep();
			case 4107:
				return new FileBatchStep();
			case 4109:
				return new ForEachProcessStep();
			default:
				return null;
		}
	}

	public LinkedList<IStepInfo> AvailableSteps()
	{
		return steps;
	}

	public LinkedList<IStepCategory> AvailableCategories()
	{
		return categories;
	}
}
