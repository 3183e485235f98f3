/*
 * Resolves a step id by asking each registered assembly factory in list order and returning the
 * first non-null step. If no factory answers, it throws an invalid-step-id exception.
 */
using System.Collections.Generic;

/// <summary>
/// This class records all assembly's StepFactory class to load from.
/// </summary>
public class StepFactoryRegistry : IStepFactory
{
    List<IStepFactoryAssembly> stepFactories = new List<IStepFactoryAssembly>();
    public List<IStepFactoryAssembly> AssemblyStepFactories { get { return stepFactories; } }

    public IStep CreateStep(int id)
    {
        foreach (IStepFactoryAssembly stepFactory in stepFactories)
        {
            // When two factories accept the same id, the one registered earlier wins.
            IStep step = stepFactory.CreateStep(id);
            if (step != null)
            {
                return step;
            }
        }

        throw BriraVik.Exceptions.Base.ExceptionFactory.CreateInvalidStepIdException(StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗᒉᓜᓝᓎᓙᒉᒲᒭᒉ") + id + StringDecoder.Decode("ᒗ"));
    }
}
