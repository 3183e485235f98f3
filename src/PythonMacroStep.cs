using System;
using System.IO;
using System.Text;
using PythonEngine = IronPython.Hosting.PythonEngine;

/// <summary>
/// The Python steps' common base: their settings are saved as the Text steps' are (the properties
/// whose backing fields are marked [SaveInApply]), and their Python runs in the run's own engine,
/// whose globals are the macro's variables.
/// </summary>
public abstract class PythonMacroStep : MarkedSettingsStep
{
    /// <summary>
    /// Runs the body with the engine writing into a buffer; when saveResult is set, what it
    /// printed (without the last line break) goes into the variable varname. A Python error fails
    /// the step with Python's message.
    /// </summary>
    protected static StepResult Run(IExecutionContext executionContext, bool saveResult, string varname, Action<PythonEngine> body)
    {
        return VariableSteps.Run(delegate
        {
            MemoryStream output = new MemoryStream();
            executionContext.PythonEngine.SetStandardOutput(output);
            body(executionContext.PythonEngine);
            if (saveResult)
            {
                Store(executionContext, varname, Encoding.UTF8.GetString(output.ToArray()).TrimEnd('\r', '\n'));
            }
        });
    }

    /// <summary>
    /// Sets the variable (its name as typed or picked from the editor's list), defining it first
    /// when the macro has none of that name, as a script's own assignments do.
    /// </summary>
    protected static void Store(IExecutionContext executionContext, string varname, string value)
    {
        string name = PythonVariableMarkers.WithoutMarkers(varname.Trim());
        if (!executionContext.PythonEngine.Globals.ContainsKey(name))
        {
            executionContext.AddVariable(name, value);
        }
        else
        {
            executionContext.SetVariable(name, value);
        }
    }
}
