using System;
using System.Globalization;
using System.IO;
using System.Xml;

/// <summary>
/// What the variable steps share: running a step body, writing their settings, saving and loading
/// variables in a file and the arithmetic of the four IArithmeticStep kinds.
/// </summary>
internal static class VariableSteps
{
    /// <summary>
    /// Runs the step body. A failure is handed back in the result, where the step's failure action
    /// deals with it, so Execute never throws.
    /// </summary>
    internal static StepResult Run(Action body)
    {
        StepResult result = new StepResult();
        try
        {
            body();
        }
        catch (Exception ex)
        {
            result.Error = ex;
        }
        return result;
    }

    /// <summary>
    /// Appends one child element holding the value as text; null is written as empty text.
    /// </summary>
    internal static void Write(XmlElement root, string name, object value)
    {
        XmlElement element = root.OwnerDocument.CreateElement(name);
        element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
        root.AppendChild(element);
    }

    /// <summary>
    /// Writes one "name=value" line for each of the macro's variables.
    /// </summary>
    internal static void SaveVariables(IExecutionContext executionContext, string path)
    {
        using (StreamWriter writer = new StreamWriter(path))
        {
            foreach (string name in executionContext.InitialVariables.Keys)
            {
                writer.WriteLine(name + "=" + executionContext.GetVariable(name));
            }
        }
    }

    /// <summary>
    /// Reads "name=value" lines and sets each variable the macro defines; the name is trimmed, the
    /// value is kept as written, and other lines are skipped.
    /// </summary>
    internal static void LoadVariables(IExecutionContext executionContext, string path)
    {
        foreach (string line in File.ReadAllLines(path))
        {
            int separator = line.IndexOf('=');
            string name = separator > 0 ? line.Substring(0, separator).Trim() : "";
            if (executionContext.InitialVariables.ContainsKey(name))
            {
                executionContext.SetVariable(name, line.Substring(separator + 1));
            }
        }
    }

    /// <summary>
    /// Sets the step's variable to its value combined with the evaluated Amount: as whole numbers,
    /// or as floating point numbers when the step asks for them. Numbers are read and written in
    /// the invariant culture.
    /// </summary>
    internal static StepResult Apply(IExecutionContext executionContext, IArithmeticStep step,
        Func<long, long, long> wholeOperation, Func<double, double, double> floatingOperation)
    {
        return Run(delegate
        {
            string current = executionContext.GetVariable(step.Variable);
            string amount = executionContext.Evaluate(step.Amount);
            string result = step.UseFloatingPoint
                ? floatingOperation(double.Parse(current, CultureInfo.InvariantCulture), double.Parse(amount, CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture)
                : wholeOperation(long.Parse(current, CultureInfo.InvariantCulture), long.Parse(amount, CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
            executionContext.SetVariable(step.Variable, result);
        });
    }

    internal static void Save(XmlElement root, IArithmeticStep step)
    {
        Write(root, "Variable", step.Variable);
        Write(root, "Amount", step.Amount);
        Write(root, "UseFloatingPoint", step.UseFloatingPoint);
    }

    /// <summary>
    /// Returns false for an element that is not one of the IArithmeticStep settings.
    /// </summary>
    internal static bool Load(XmlElement element, IArithmeticStep step)
    {
        switch (element.Name)
        {
            case "Variable":
                step.Variable = element.InnerText;
                return true;
            case "Amount":
                step.Amount = element.InnerText;
                return true;
            case "UseFloatingPoint":
                step.UseFloatingPoint = bool.Parse(element.InnerText);
                return true;
            default:
                return false;
        }
    }
}
