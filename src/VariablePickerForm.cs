using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Lets the user pick one of the macro's defined variables from a list; VariableName is the one
/// picked.
/// </summary>
internal class VariablePickerForm : UserInputDialog
{
    private readonly ComboBox variableBox;

    public VariablePickerForm(Dictionary<string, string> variables)
        : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, variables)
    {
    }

    private VariablePickerForm(ComboBox variableBox, Dictionary<string, string> variables)
        : base("Select a variable", "Variable to insert:", variableBox)
    {
        this.variableBox = variableBox;
        foreach (string name in variables.Keys)
        {
            variableBox.Items.Add(name);
        }
        if (variableBox.Items.Count > 0)
        {
            variableBox.SelectedIndex = 0;
        }
    }

    public string VariableName
    {
        get { return (string)variableBox.SelectedItem; }
    }
}
