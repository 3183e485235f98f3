using System;
using System.Globalization;
using System.Xml;

/// <summary>
/// What the variable steps share: running a step body, writing their settings, setting variables
/// from name=value lines and the arithmetic of the four IVariableStep kinds.
/// </summary>
internal static class VariableSteps
{
    /// <summary>
    /// Runs the step body. A failure is handed back in the result, where the step's failure action
    /// deals with it, so Execute never throws.
    /// </summary>
    internal static ExecutionResult Run(Action body)
    {
        ExecutionResult result = new ExecutionResult();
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
    /// Each non-blank line is "name=value" and sets that variable; the name is trimmed, the value
    /// is kept as written.
    /// </summary>
    internal static void SetVariables(ExecutionContext executionContext, string lines)
    {
        foreach (string line in lines.Split('\n'))
        {
            string entry = line.TrimEnd('\r');
            if (entry.Trim().Length == 0)
            {
                continue;
            }

            int separator = entry.IndexOf('=');
            if (separator <= 0)
            {
                throw new FormatException("The line '" + entry + "' is not of the form name=value.");
            }
            executionContext.SetVariable(entry.Substring(0, separator).Trim(), entry.Substring(separator + 1));
        }
    }

    /// <summary>
    /// Sets the step's variable to its value combined with the evaluated Amount: as whole numbers,
    /// or as floating point numbers when the step asks for them. Numbers are read and written in
    /// the invariant culture.
    /// </summary>
    internal static ExecutionResult Apply(ExecutionContext executionContext, IVariableStep step,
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

    internal static void Save(XmlElement root, IVariableStep step)
    {
        Write(root, "Variable", step.Variable);
        Write(root, "Amount", step.Amount);
        Write(root, "UseFloatingPoint", step.UseFloatingPoint);
    }

    /// <summary>
    /// Returns false for an element that is not one of the IVariableStep settings.
    /// </summary>
    internal static bool Load(XmlElement element, IVariableStep step)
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
