using System.Collections.Generic;
using BriraVik.Step.Python;

/// <summary>
/// Factory for the script steps; it maps the ids 9001 to 9003 to new step instances and exposes the
/// step and category lists (the three steps in one Python category).
/// </summary>
public class PythonStepFactory : IStepFactoryAssembly
{
    private const string CategoryName = "Python";

    private readonly LinkedList<IStepInfo>
        steps = new LinkedList<IStepInfo>( );

    private readonly LinkedList<IStepCategory>
        stepCategories = new LinkedList<IStepCategory>( );

    public PythonStepFactory( )
    {
        stepCategories.AddLast(new StepCategory(CategoryName, StepIcons.DefaultIcon));
        for (int id = 9001; id <= 9003; id++)
        {
            IStep step = CreateStep(id);
            steps.AddLast(new StepListEntry(id, step.Title, CategoryName, step.Icon));
        }
    }

    //
    // Creates a step according to the specified <paramref name="id"/>.
    //
    public IStep CreateStep(int id)
    {
        // Ids outside 9001 to 9003 are rejected before the switch, so unknown ids always yield
        // null rather than a step.
        if (id < 9001 || id > 9003)
        {
            return null;
        }

        switch (id)
        {
            case 9003:
                return new EvaluateStep( );

            case 9001:
                return new PythonScriptStep( );

            case 9002:
                return new RunProgramStep( );

            default:
                return null;
        }
    }

    //
    // Gets a LinkedList containing all possible steps
    // 
    public LinkedList<IStepInfo>
        AvailableSteps( )
    {
        // Returns the live list, not a copy, so callers that modify it change what this factory
        // reports.
        return steps;
    }

    //
    // Gets a LinkedList containing all available step categories
    // 
    public LinkedList<IStepCategory>
        AvailableCategories( )
    {
        return stepCategories;
    }
}
