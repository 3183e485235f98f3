using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Editor of the web page step: the address, the browser to attach to, the time-out, the variable
/// for the page's HTML, and the element picked on the page in the element picker (BrowserForm).
/// The address is required, and the title when attaching.
/// </summary>
public class WebPageStepEditor : UserControl, IStepEditControl
{
    private readonly WebPageStep step;
    private readonly IContainer components = new Container();
    private readonly ErrorProvider errorProvider;
    private readonly InputTextBox urlBox = new InputTextBox();
    private readonly CheckBox attachBox = new CheckBox();
    private readonly InputTextBox titleBox = new InputTextBox();
    private readonly NumericUpDown timeoutBox = new NumericUpDown { Minimum = 1, Maximum = 3600 };
    private readonly VariableComboBox variableBox = new VariableComboBox();
    private readonly Button pickButton = new Button();
    private readonly TextBox elementBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
    private string[] pickedValues;

    public WebPageStepEditor(WebPageStep step, IVariableContainer args)
    {
        // Kept in components, so it is disposed together with the control.
        errorProvider = new ErrorProvider(components) { ContainerControl = this };
        TextSteps.Size(this, 8);
        TextSteps.Row(this, 0, new Label(), "Web page address:", urlBox);
        TextSteps.Row(this, 1, attachBox, "In the browser titled:", titleBox);
        TextSteps.Row(this, 2, new Label(), "Wait at most (seconds):", timeoutBox);
        TextSteps.Row(this, 3, new Label(), "Page HTML into variable:", variableBox);
        TextSteps.Row(this, 4, new Label(), "Picked element:", pickButton);
        pickButton.Text = "Pick an element on the page...";
        TextSteps.Row(this, 5, new Label(), "", elementBox);
        // Three rows of 28 pixels less a 5-pixel gap: 79.
        elementBox.Height = 3 * 28 - 5;
        // The event does not fire when Checked is set to the value it already has, so
        // UpdateContents also sets Enabled itself.
        attachBox.CheckedChanged += delegate { titleBox.Enabled = attachBox.Checked; };
        pickButton.Click += OnPickClick;
        Name = "WebPageStepEditor";

        this.step = step;
        UpdateContents();
        urlBox.InitWithArgs(args.DefinedVariables);
        titleBox.InitWithArgs(args.DefinedVariables);
        variableBox.SetValues(args.DefinedVariables);
    }

    public UserControl UserControl
    {
        get { return this; }
    }

    public IStep Step
    {
        get { return step; }
    }

    public IStep GetStepTemplateClone()
    {
        WebPageStep clone = (WebPageStep)step.Clone();
        SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        // Cleared first, so marks from an earlier check do not linger on fields that are now
        // filled.
        errorProvider.Clear();
        bool valid = true;
        if (urlBox.Text.Trim().Length == 0)
        {
            errorProvider.SetError(urlBox, "The address is required.");
            valid = false;
        }
        if (attachBox.Checked && titleBox.Text.Trim().Length == 0)
        {
            errorProvider.SetError(titleBox, "The browser's title is required.");
            valid = false;
        }
        return valid;
    }

    public bool ApplyChanges()
    {
        bool valid = ValidateContents();
        if (valid)
        {
            // Only a valid form is written, so a refused apply leaves the step unchanged.
            SaveToStep(step);
        }
        return valid;
    }

    public void UpdateContents()
    {
        urlBox.Text = step.Url;
        attachBox.Checked = step.Attach;
        titleBox.Text = step.WindowTitle;
        titleBox.Enabled = step.Attach;
        // NumericUpDown.Value throws outside Minimum..Maximum, so the stored time-out is clamped.
        // A stored 0 shows as 1 and 5000 as 3600, and saving writes the clamped value back.
        timeoutBox.Value = Math.Max(timeoutBox.Minimum, Math.Min(timeoutBox.Maximum, step.Timeout));
        variableBox.Text = step.Variable;
        ShowPicked(step.PickedValues);
    }

    private void SaveToStep(WebPageStep target)
    {
        target.Url = urlBox.Text;
        target.Attach = attachBox.Checked;
        target.WindowTitle = titleBox.Text;
        // The box keeps the value within 1..3600, so the cast cannot overflow.
        target.Timeout = (int)timeoutBox.Value;
        target.Variable = variableBox.Text;
        // The array reference itself is assigned, so the target and this editor hold the same
        // array.
        target.PickedValues = pickedValues;
    }

    /// <summary>
    /// Shows the picked values with their names, one a line.
    /// </summary>
    private void ShowPicked(string[] values)
    {
        pickedValues = values;
        // "Option" labels the eleventh value, SelectedOptionValue. names must be at least as long
        // as values, or names[i] is out of range.
        string[] names = BrowserForm.ValueNames.Concat(new[] { "Option" }).ToArray();
        // Empty values are left out, but i keeps each value's position, so it still gets its own
        // name. {"div", "", "x"} gives two lines.
        elementBox.Text = string.Join(Environment.NewLine, values.Select((value, i) => value.Length == 0 ? null : names[i] + ": " + value).Where(line => line != null));
    }

    /// <summary>
    /// Opens the element picker on the address; an element picked and confirmed there replaces
    /// the kept one.
    /// </summary>
    private void OnPickClick(object sender, EventArgs e)
    {
        // The picker opens on the text in the address box, even if it has not been applied yet.
        using (BrowserForm picker = new BrowserForm { State = new BrowserState { Url = urlBox.Text } })
        {
            // Cancelling, or confirming with an empty first value, keeps the earlier selection.
            if (picker.ShowDialog(this) == DialogResult.OK && picker.Value1.Length > 0)
            {
                ShowPicked(new[] { picker.Value1, picker.Value2, picker.Value3, picker.Value4, picker.Value5, picker.Value6,
                    picker.Value7, picker.Value8, picker.Value9, picker.Value10, picker.SelectedOptionValue });
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
