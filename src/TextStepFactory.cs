using System.Collections.Generic;
using System.Drawing;
using BriraVik.Step.Text;

/// <summary>
/// Factory for the Text steps: it maps the ids 10001 to 10006 and 10101 to 10103 to new step
/// instances and lists them in one category. 10101 to 10103 are the change-text step with one of
/// its modes chosen, listed under that mode's name.
/// </summary>
public class TextStepFactory : IStepFactoryAssembly
{
    private const string CategoryName = "Text";

    private readonly LinkedList<IStepInfo> availableSteps = new LinkedList<IStepInfo>();

    private readonly LinkedList<IStepCategory> categories = new LinkedList<IStepCategory>();

    public TextStepFactory()
    {
        categories.AddLast(new StepCategory(CategoryName, defaultIcon));
        foreach (int id in new int[] { 10001, 10002, 10003, 10004, 10005, 10006, 10101, 10102, 10103 })
        {
            IStep step = CreateStep(id);
            string title = id > 10100 ? ChangeTextStep.ModeNames[((ChangeTextStep)step).Mode] : step.Title;
            availableSteps.AddLast(new StepListEntry(id, title, CategoryName, step.Icon));
        }
    }

    /// <summary>
    /// Returns null for any id outside 10001 to 10103 and for ids in that range that have no case.
    /// </summary>
    public IStep CreateStep(int id)
    {
        if (id < 10001 || id > 10103)
        {
            return null;
        }

        switch (id)
        {
            case 10005:
                return new CheckValueStep();
            case 10006:
                return new SplitTextStep();
            case 10001:
                return new RegexMatchStep();
            case 10002:
                return new RegexReplaceStep();
            case 10003:
                return new ReplaceTextStep();
            case 10004:
                return new ChangeTextStep();
            // Ids 10101 to 10103 all create a ChangeTextStep with a preset Mode: 10101 gives mode 1,
            // 10102 mode 0 and 10103 mode 2.
            case 10101:
            {
                ChangeTextStep changeTextStep = new ChangeTextStep();
                changeTextStep.Mode = 1;
                return changeTextStep;
            }
            case 10102:
            {
                ChangeTextStep changeTextStep = new ChangeTextStep();
                changeTextStep.Mode = 0;
                return changeTextStep;
            }
            case 10103:
            {
                ChangeTextStep changeTextStep = new ChangeTextStep();
                changeTextStep.Mode = 2;
                return changeTextStep;
            }
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the stored list itself, so callers that change it also change this factory's list.
    /// </summary>
    public LinkedList<IStepInfo> AvailableSteps()
    {
        return this.availableSteps;
    }

    public LinkedList<IStepCategory> AvailableCategories()
    {
        return categories;
    }

    private static readonly Icon defaultIcon = StepIcons.DefaultIcon;
}
