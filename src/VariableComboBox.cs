using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// A free text box that also offers the macro's variable names in its list
/// </summary>
public class VariableComboBox : ComboBox
{
    /// <summary>
    /// Replaces the offered names with the keys of the given variables
    /// </summary>
    public void SetValues(Dictionary<string, string> values)
    {
        string text = this.Text;
        this.Items.Clear();
        foreach (string key in values.Keys)
            this.Items.Add(key);
        this.Text = text;
    }
}
