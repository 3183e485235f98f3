using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Lists the options of a picked SELECT element, one row each (value, text), for the user to
/// choose one; OK or a double click gives the chosen row's value.
/// </summary>
public class OptionPickerDialog : Form
{
    private readonly ListView optionList = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };

    public OptionPickerDialog()
    {
        Text = "Select an option";
        ClientSize = new Size(400, 300);
        StartPosition = FormStartPosition.CenterParent;
        optionList.Columns.Add("Value", 150);
        optionList.Columns.Add("Text", 220);
        optionList.DoubleClick += delegate { DialogResult = DialogResult.OK; };
        Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
        Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
        buttons.Controls.Add(okButton);
        buttons.Controls.Add(cancelButton);
        Controls.Add(optionList);
        Controls.Add(buttons);
        AcceptButton = okButton;
        CancelButton = cancelButton;
    }

    /// <summary>
    /// The option list the caller fills.
    /// </summary>
    public ListView OptionList()
    {
        return optionList;
    }

    /// <summary>
    /// The chosen option's value, empty when none is chosen.
    /// </summary>
    public string ChosenValue()
    {
        return optionList.SelectedItems.Count > 0 ? optionList.SelectedItems[0].Text : "";
    }
}
