using System.Collections.Generic;
using BriraVik.Step.General;

/// <summary>
/// Factory for the General step (CommentStep, id 1001), listed in the General category.
/// </summary>
public class GeneralStepFactory : IStepFactoryAssembly
{
    private const string CategoryName = "General";

    private readonly LinkedList<IStepInfo> steps = new LinkedList<IStepInfo>();

    private readonly LinkedList<IStepCategory> categories = new LinkedList<IStepCategory>();

    public GeneralStepFactory()
    {
        // The category is registered before the step entry that names it.
        categories.AddLast(new StepCategory(CategoryName, StepIcons.LoadThirdIcon()));
        // The list entry is read from a real step, so its id, title and icon always match what
        // CreateStep(1001) builds.
        IStep step = CreateStep(1001);
        steps.AddLast(new StepListEntry(step.UniqueId, step.Title, CategoryName, step.Icon));
    }

    public IStep CreateStep(int id)
    {
        // Any other id gives null, so callers must check the result.
        return id == 1001 ? new CommentStep() : null;
    }

    public LinkedList<IStepInfo> AvailableSteps()
    {
        // This returns the live list, not a copy.
        return steps;
    }

    public LinkedList<IStepCategory> AvailableCategories()
    {
        return categories;
    }
}
