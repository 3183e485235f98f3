using System.Windows.Forms;

/// <summary>
/// Editor shared by the variable steps (ids 11001 to 11009): a variable name, a value, an extra
/// value and three switches, each labelled for the step; the rows a step does not use are hidden.
/// </summary>
public class VariableStepEditor : UserControl, IStepEditControl
{
    private readonly MacroStep step;

    private ErrorProvider errorProvider;
    private TableLayoutPanel table;
    private Label variableLabel;
    private ComboBox variableBox;
    private Label valueLabel;
    private TextBox valueBox;
    private Label extraLabel;
    private TextBox extraBox;
    private CheckBox firstBox;
    private CheckBox secondBox;
    private CheckBox thirdBox;

    /// <summary>
    /// The input that must not be empty: the variable name, or the text or path of the two steps
    /// that have no variable name.
    /// </summary>
    private Control requiredBox;
    private string requiredMessage;

    public VariableStepEditor(MacroStep step, IStepEditArgs args)
    {
        InitializeComponent();
        this.step = step;
        ShowRowsFor(step);

        // The names are offered as they are; the user may also type a name that is not listed.
        foreach (string name in args.DefinedVariables.Keys)
        {
            variableBox.Items.Add(name);
        }
        UpdateContents();
    }

    private void InitializeComponent()
    {
        errorProvider = new ErrorProvider();
        table = new TableLayoutPanel();
        variableLabel = new Label();
        variableBox = new ComboBox();
        valueLabel = new Label();
        valueBox = new TextBox();
        extraLabel = new Label();
        extraBox = new TextBox();
        firstBox = new CheckBox();
        secondBox = new CheckBox();
        thirdBox = new CheckBox();

        errorProvider.ContainerControl = this;
        table.ColumnCount = 2;
        table.AutoSize = true;
        table.Dock = DockStyle.Fill;
        table.Controls.Add(variableLabel, 0, 0);
        table.Controls.Add(variableBox, 1, 0);
        table.Controls.Add(valueLabel, 0, 1);
        table.Controls.Add(valueBox, 1, 1);
        table.Controls.Add(extraLabel, 0, 2);
        table.Controls.Add(extraBox, 1, 2);
        table.Controls.Add(firstBox, 1, 3);
        table.Controls.Add(secondBox, 1, 4);
        table.Controls.Add(thirdBox, 1, 5);
        foreach (Control control in table.Controls)
        {
            control.AutoSize = control is Label || control is CheckBox;
            control.Width = 280;
        }
        variableBox.DropDownStyle = ComboBoxStyle.DropDown;

        Controls.Add(table);
        AutoSize = true;
        Name = "VariableStepEditor";
    }

    /// <summary>
    /// Labels the rows the step uses and hides the others.
    /// </summary>
    private void ShowRowsFor(MacroStep step)
    {
        requiredBox = variableBox;
        requiredMessage = "Enter a variable name.";
        if (step is IVariableStep variableStep)
        {
            ShowRow(variableLabel, variableBox, "Variable:");
            ShowRow(valueLabel, valueBox, variableStep.LabelText);
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches("Use floating point", null, null);
        }
        else if (step is KeyValueStep)
        {
            ShowRow(variableLabel, variableBox, "Variable:");
            ShowRow(valueLabel, valueBox, "Value:");
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches(null, null, null);
        }
        else if (step is FlagStep)
        {
            ShowRow(variableLabel, variableBox, "Flag variable:");
            ShowRow(valueLabel, valueBox, "Description:");
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches("Enabled", "Visible", "Optional");
        }
        else if (step is PatternStep)
        {
            ShowRow(variableLabel, variableBox, "Source variable:");
            ShowRow(valueLabel, valueBox, "Pattern:");
            ShowRow(extraLabel, extraBox, "Replacement:");
            ShowSwitches("Case sensitive", "Multiline", "Trim the value first");
        }
        else
        {
            // TextStep and ResultStep: only the value row.
            bool isText = step is TextStep;
            ShowRow(variableLabel, variableBox, null);
            ShowRow(valueLabel, valueBox, isText ? "Text (name=value lines):" : "Path:");
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches(null, null, null);
            valueBox.Multiline = isText;
            valueBox.AcceptsReturn = isText;
            valueBox.Height = isText ? 100 : valueBox.Height;
            requiredBox = valueBox;
            requiredMessage = isText ? "Enter the text." : "Enter a path.";
        }
    }

    /// <summary>
    /// A null text hides the row.
    /// </summary>
    private static void ShowRow(Label label, Control box, string text)
    {
        label.Text = text;
        label.Visible = text != null;
        box.Visible = text != null;
    }

    private void ShowSwitches(string first, string second, string third)
    {
        ShowSwitch(firstBox, first);
        ShowSwitch(secondBox, second);
        ShowSwitch(thirdBox, third);
    }

    private static void ShowSwitch(CheckBox box, string text)
    {
        box.Text = text;
        box.Visible = text != null;
    }

    #region IStepEditControl Members

    public UserControl UserControl
    {
        get { return this; }
    }

    public IStep Step
    {
        get { return this.step; }
    }

    /// <summary>
    /// The clone receives the current entries; the edited step itself is left unchanged.
    /// </summary>
    public IStep GetStepTemplateClone()
    {
        MacroStep clone = (MacroStep)this.step.Clone();
        SaveToStep(clone);
        return clone;
    }

    /// <summary>
    /// Text of only white space counts as empty.
    /// </summary>
    public bool ValidateContents()
    {
        this.errorProvider.Clear();
        if (requiredBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(requiredBox, requiredMessage);
            return false;
        }
        return true;
    }

    public bool ApplyChanges()
    {
        if (!ValidateContents())
        {
            return false;
        }
        SaveToStep(this.step);
        return true;
    }

    public void UpdateContents()
    {
        if (this.step is IVariableStep variableStep)
        {
            variableBox.Text = variableStep.Variable;
            valueBox.Text = variableStep.Amount;
            firstBox.Checked = variableStep.UseFloatingPoint;
        }
        else if (this.step is KeyValueStep keyValue)
        {
            variableBox.Text = keyValue.Key;
            valueBox.Text = keyValue.Value;
        }
        else if (this.step is FlagStep flag)
        {
            variableBox.Text = flag.Name;
            valueBox.Text = flag.Description;
            firstBox.Checked = flag.IsEnabled;
            secondBox.Checked = flag.IsVisible;
            thirdBox.Checked = flag.IsOptional;
        }
        else if (this.step is PatternStep pattern)
        {
            variableBox.Text = pattern.Source;
            valueBox.Text = pattern.Pattern;
            extraBox.Text = pattern.Replacement;
            firstBox.Checked = pattern.IsCaseSensitive;
            secondBox.Checked = pattern.IsMultiline;
            thirdBox.Checked = pattern.IsTrimmed;
        }
        else if (this.step is TextStep text)
        {
            valueBox.Text = text.Text;
        }
        else
        {
            valueBox.Text = ((ResultStep)this.step).Path;
        }
    }

    #endregion

    /// <summary>
    /// Writes the entries to the target without checking them; variable names are trimmed.
    /// </summary>
    private void SaveToStep(MacroStep target)
    {
        if (target is IVariableStep variableStep)
        {
            variableStep.Variable = variableBox.Text.Trim();
            variableStep.Amount = valueBox.Text;
            variableStep.UseFloatingPoint = firstBox.Checked;
        }
        else if (target is KeyValueStep keyValue)
        {
            keyValue.Key = variableBox.Text.Trim();
            keyValue.Value = valueBox.Text;
        }
        else if (target is FlagStep flag)
        {
            flag.Name = variableBox.Text.Trim();
            flag.Description = valueBox.Text;
            flag.IsEnabled = firstBox.Checked;
            flag.IsVisible = secondBox.Checked;
            flag.IsOptional = thirdBox.Checked;
        }
        else if (target is PatternStep pattern)
        {
            pattern.Source = variableBox.Text.Trim();
            pattern.Pattern = valueBox.Text;
            pattern.Replacement = extraBox.Text;
            pattern.IsCaseSensitive = firstBox.Checked;
            pattern.IsMultiline = secondBox.Checked;
            pattern.IsTrimmed = thirdBox.Checked;
        }
        else if (target is TextStep text)
        {
            text.Text = valueBox.Text;
        }
        else
        {
            ((ResultStep)target).Path = valueBox.Text.Trim();
        }
    }
}
