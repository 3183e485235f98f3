using System.Windows.Forms;

/// <summary>
/// Editor shared by the variable steps (ids 11001 to 11009): a variable name, a value, an extra
/// value and three switches, each labelled for the step; the rows a step does not use are hidden.
/// </summary>
public class VariableStepEditor : UserControl, IStepEditControl
{
    private readonly MacroStep step;

    private ErrorProvider errorProvider;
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
    /// The input that must not be empty: the variable name, or the file of the two steps that have
    /// no variable name.
    /// </summary>
    private Control requiredBox;
    private string requiredMessage;

    public VariableStepEditor(MacroStep step, IVariableContainer args)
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
        // One row per input, labels on the left; the error icon shows to the right of an input.
        Control[] rows = { variableLabel, variableBox, valueLabel, valueBox, extraLabel, extraBox, null, firstBox, null, secondBox, null, thirdBox };
        for (int i = 0; i < rows.Length; i++)
        {
            if (rows[i] != null)
            {
                rows[i].SetBounds(i % 2 == 0 ? 8 : 130, 8 + (i / 2) * 28, i % 2 == 0 ? 120 : 260, 21);
                Controls.Add(rows[i]);
            }
        }
        variableBox.DropDownStyle = ComboBoxStyle.DropDown;
        Size = new System.Drawing.Size(420, 180);
        Name = "VariableStepEditor";
    }

    /// <summary>
    /// Labels the rows the step uses and hides the others.
    /// </summary>
    private void ShowRowsFor(MacroStep step)
    {
        requiredBox = variableBox;
        requiredMessage = "Enter a variable name.";
        if (step is IArithmeticStep arithmeticStep)
        {
            ShowRow(variableLabel, variableBox, "Variable:");
            ShowRow(valueLabel, valueBox, arithmeticStep.LabelText);
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches("Use floating point", null, null);
        }
        else if (step is SetVariableStep)
        {
            ShowRow(variableLabel, variableBox, "Variable:");
            ShowRow(valueLabel, valueBox, "Value:");
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches(null, null, null);
        }
        else if (step is AskForValueStep)
        {
            ShowRow(variableLabel, variableBox, "Variable:");
            ShowRow(valueLabel, valueBox, "Prompt:");
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches("Start with the current value", "Show the typed text", "Accept an empty answer");
        }
        else if (step is AskForChoiceStep)
        {
            ShowRow(variableLabel, variableBox, "Variable:");
            ShowRow(valueLabel, valueBox, "Choices:");
            ShowRow(extraLabel, extraBox, "Prompt:");
            ShowSwitches("Case-sensitive preselection", "One choice per line (else commas)", "Trim the choices");
        }
        else
        {
            // SaveVariablesStep and LoadVariablesStep: only the file row.
            ShowRow(variableLabel, variableBox, null);
            ShowRow(valueLabel, valueBox, "File:");
            ShowRow(extraLabel, extraBox, null);
            ShowSwitches(null, null, null);
            requiredBox = valueBox;
            requiredMessage = "Enter a file path.";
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
        if (this.step is IArithmeticStep arithmeticStep)
        {
            variableBox.Text = arithmeticStep.Variable;
            valueBox.Text = arithmeticStep.Amount;
            firstBox.Checked = arithmeticStep.UseFloatingPoint;
        }
        else if (this.step is SetVariableStep setVariable)
        {
            variableBox.Text = setVariable.Key;
            valueBox.Text = setVariable.Value;
        }
        else if (this.step is AskForValueStep askValue)
        {
            variableBox.Text = askValue.Name;
            valueBox.Text = askValue.Description;
            firstBox.Checked = askValue.IsEnabled;
            secondBox.Checked = askValue.IsVisible;
            thirdBox.Checked = askValue.IsOptional;
        }
        else if (this.step is AskForChoiceStep askChoice)
        {
            variableBox.Text = askChoice.Pattern;
            valueBox.Text = askChoice.Source;
            extraBox.Text = askChoice.Replacement;
            firstBox.Checked = askChoice.IsCaseSensitive;
            secondBox.Checked = askChoice.IsMultiline;
            thirdBox.Checked = askChoice.IsTrimmed;
        }
        else if (this.step is SaveVariablesStep saveVariables)
        {
            valueBox.Text = saveVariables.Text;
        }
        else
        {
            valueBox.Text = ((LoadVariablesStep)this.step).Path;
        }
    }

    #endregion

    /// <summary>
    /// Writes the entries to the target without checking them; variable names are trimmed.
    /// </summary>
    private void SaveToStep(MacroStep target)
    {
        if (target is IArithmeticStep arithmeticStep)
        {
            arithmeticStep.Variable = variableBox.Text.Trim();
            arithmeticStep.Amount = valueBox.Text;
            arithmeticStep.UseFloatingPoint = firstBox.Checked;
        }
        else if (target is SetVariableStep setVariable)
        {
            setVariable.Key = variableBox.Text.Trim();
            setVariable.Value = valueBox.Text;
        }
        else if (target is AskForValueStep askValue)
        {
            askValue.Name = variableBox.Text.Trim();
            askValue.Description = valueBox.Text;
            askValue.IsEnabled = firstBox.Checked;
            askValue.IsVisible = secondBox.Checked;
            askValue.IsOptional = thirdBox.Checked;
        }
        else if (target is AskForChoiceStep askChoice)
        {
            askChoice.Pattern = variableBox.Text.Trim();
            askChoice.Source = valueBox.Text;
            askChoice.Replacement = extraBox.Text;
            askChoice.IsCaseSensitive = firstBox.Checked;
            askChoice.IsMultiline = secondBox.Checked;
            askChoice.IsTrimmed = thirdBox.Checked;
        }
        else if (target is SaveVariablesStep saveVariables)
        {
            saveVariables.Text = valueBox.Text.Trim();
        }
        else
        {
            ((LoadVariablesStep)target).Path = valueBox.Text.Trim();
        }
    }
}
