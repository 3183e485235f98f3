using System.Collections.Generic;

/// <summary>
/// Factory for the variable steps: it maps the ids 11001 to 11009 to new step instances and lists
/// them in one category.
/// </summary>
public class VariableStepFactory : IStepFactoryAssembly
{
    private const string CategoryName = "Variables";

    private readonly LinkedList<IStepInfo> steps = new LinkedList<IStepInfo>();

    private readonly LinkedList<IStepCategory> categories = new LinkedList<IStepCategory>();

    public VariableStepFactory()
    {
        categories.AddLast(new StepCategory(CategoryName, BriraVik.Step.Variable.StepIcons.MainIcon));
        // This range must match the cases in CreateStep. An id that maps to null would throw at
        // step.Title.
        for (int id = 11001; id <= 11009; id++)
        {
            // Each step is made here only to read its title and icon for the list. The editor gets
            // fresh instances from CreateStep.
            IStep step = CreateStep(id);
            steps.AddLast(new StepListEntry(id, step.Title, CategoryName, step.Icon));
        }
    }

    public IStep CreateStep(int id)
    {
        switch (id)
        {
            case 11001:
                return new SetVariableStep();
            case 11002:
                return new AskForValueStep();
            case 11003:
                return new AskForChoiceStep();
            case 11004:
                return new SaveVariablesStep();
            case 11005:
                return new LoadVariablesStep();
            case 11006:
                return new AddToVariableStep();
            case 11007:
                return new SubtractFromVariableStep();
            case 11008:
                return new MultiplyVariableStep();
            case 11009:
                return new DivideVariableStep();
            // An unknown id gives null rather than an exception.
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
