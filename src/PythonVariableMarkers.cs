using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// Checks a Python expression against the macro's variables: a variable picked in the editor
/// stands in the expression between the list's markers, as in the variable lists.
/// </summary>
public static class PythonVariableMarkers
{
    private static readonly string Marker = Regex.Escape(StringDecoder.Decode("ᒍ"));

    private static readonly Regex Reference = new Regex(Marker + @"(\w+)" + Marker);

    /// <summary>
    /// The text with each marked variable written as its plain name, as Python reads it.
    /// </summary>
    internal static string WithoutMarkers(string text)
    {
        return Reference.Replace(text, "$1");
    }

    /// <summary>
    /// False, with an error mark on the box, when the expression is empty or names a marked
    /// variable that the macro does not define (the variables offered to the box).
    /// </summary>
    public static bool TestMacroVariables(InputTextBox expressionBox, ErrorProvider errorProvider)
    {
        if (expressionBox.Text.Trim().Length == 0)
        {
            errorProvider.SetError(expressionBox, "An expression is required.");
            return false;
        }
        string undefined = Reference.Matches(expressionBox.Text).Cast<Match>().Select(match => match.Groups[1].Value)
            .FirstOrDefault(name => !expressionBox.Variables.ContainsKey(name));
        if (undefined != null)
        {
            errorProvider.SetError(expressionBox, "The macro does not define the variable '" + undefined + "'.");
            return false;
        }
        return true;
    }
}
