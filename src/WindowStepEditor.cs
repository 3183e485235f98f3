using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Editor shared by the window steps 12001, 12002, 12004 and 12007: the window's title and class
/// patterns, the control's for the control step, the operation, the values it takes and the
/// variable that takes what it reads; the rows a step or operation does not use are hidden. A
/// ticked pattern, a shown value and a ticked (or required) variable must not be empty.
/// </summary>
public class WindowStepEditor : UserControl, IStepEditControl
{
    private const string Required = "This field is required.";

    private readonly WindowStep step;
    private readonly WindowControlStep controlStep;

    private readonly ErrorProvider errorProvider = new ErrorProvider();
    private readonly CheckBox titleCheck = new CheckBox();
    private readonly InputTextBox titleBox = new InputTextBox();
    private readonly CheckBox classCheck = new CheckBox();
    private readonly InputTextBox classBox = new InputTextBox();
    private readonly CheckBox controlTextCheck = new CheckBox();
    private readonly InputTextBox controlTextBox = new InputTextBox();
    private readonly CheckBox controlClassCheck = new CheckBox();
    private readonly InputTextBox controlClassBox = new InputTextBox();
    private readonly Label operationLabel = new Label();
    private readonly ComboBox operationBox = new ComboBox();
    private readonly Label valueLabel = new Label();
    private readonly InputTextBox valueBox = new InputTextBox();
    private readonly Label secondValueLabel = new Label();
    private readonly InputTextBox secondValueBox = new InputTextBox();
    private readonly CheckBox variableCheck = new CheckBox();
    private readonly ComboBox variableBox = new ComboBox();

    public WindowStepEditor(WindowStep step, IVariableContainer args)
    {
        this.step = step;
        controlStep = step as WindowControlStep;
        TextSteps.Size(this, 8);
        TextSteps.Row(this, 0, titleCheck, "Window title:", titleBox);
        TextSteps.Row(this, 1, classCheck, "Window class:", classBox);
        TextSteps.Row(this, 2, controlTextCheck, "Control text:", controlTextBox);
        TextSteps.Row(this, 3, controlClassCheck, "Control class:", controlClassBox);
        TextSteps.Row(this, 4, operationLabel, "Operation:", operationBox);
        TextSteps.Row(this, 5, valueLabel, "", valueBox);
        TextSteps.Row(this, 6, secondValueLabel, "", secondValueBox);
        TextSteps.Row(this, 7, variableCheck, "", variableBox);
        errorProvider.ContainerControl = this;
        // DropDownList only allows choosing one of the listed operations.
        operationBox.DropDownStyle = ComboBoxStyle.DropDownList;
        if (step.Operations != null)
        {
            operationBox.Items.AddRange(step.Operations);
        }
        foreach (InputTextBox box in new[] { titleBox, classBox, controlTextBox, controlClassBox, valueBox, secondValueBox })
        {
            box.InitWithArgs(args.DefinedVariables);
        }
        // The variable list is filled once, from the variables defined when the editor is made.
        foreach (string name in args.DefinedVariables.Keys)
        {
            variableBox.Items.Add(name);
        }
        operationBox.SelectedIndexChanged += delegate { ShowOperationRows(); };
        foreach (CheckBox check in new[] { titleCheck, classCheck, controlTextCheck, controlClassCheck, variableCheck })
        {
            check.CheckedChanged += delegate { EnableInputs(); };
        }
        Name = "WindowStepEditor";
        UpdateContents();
    }

    private int SelectedOperation
    {
        // No selection counts as operation 0, so steps without operations still get their value
        // and variable names.
        get { return operationBox.SelectedIndex < 0 ? 0 : operationBox.SelectedIndex; }
    }

    /// <summary>
    /// Labels the value and variable rows for the chosen operation and shows, one under the other,
    /// the rows the step and the operation use.
    /// </summary>
    private void ShowOperationRows()
    {
        string[] names = step.ValueNames(SelectedOperation);
        valueLabel.Text = names.Length > 0 ? names[0] : "";
        secondValueLabel.Text = names.Length > 1 ? names[1] : "";
        string variableName = step.VariableName(SelectedOperation);
        variableCheck.Text = variableName;
        // A required variable cannot be unticked. UpdateContents ticks it, and EnableInputs keeps
        // its box enabled.
        variableCheck.Enabled = !step.VariableRequired;
        Control[] rows = { titleCheck, titleBox, classCheck, classBox, controlTextCheck, controlTextBox, controlClassCheck, controlClassBox,
            operationLabel, operationBox, valueLabel, valueBox, secondValueLabel, secondValueBox, variableCheck, variableBox };
        // One flag for each pair in rows, in the same order: rows[2i] is the label or check and
        // rows[2i+1] its input. Both arrays must keep 8 pairs.
        bool[] shown = { true, true, controlStep != null, controlStep != null, step.Operations != null, names.Length > 0, names.Length > 1, variableName != null };
        int row = 0;
        for (int i = 0; i < shown.Length; i++)
        {
            // A hidden pair does not advance row, so the next shown pair moves up into its slot.
            rows[2 * i].Visible = rows[2 * i + 1].Visible = shown[i];
            // Labels sit 2 pixels lower than their inputs. Without control rows, the operation row
            // lands in slot 2: label at 66, input at 64.
            rows[2 * i].Top = 10 + row * 28;
            rows[2 * i + 1].Top = 8 + row * 28;
            row += shown[i] ? 1 : 0;
        }
        EnableInputs();
    }

    /// <summary>
    /// Each box enables its input.
    /// </summary>
    private void EnableInputs()
    {
        titleBox.Enabled = titleCheck.Checked;
        classBox.Enabled = classCheck.Checked;
        controlTextBox.Enabled = controlTextCheck.Checked;
        controlClassBox.Enabled = controlClassCheck.Checked;
        // A required variable stays enabled even while its box is unticked.
        variableBox.Enabled = variableCheck.Checked || step.VariableRequired;
    }

    #region IStepEditControl Members

    public UserControl UserControl
    {
        get { return this; }
    }

    public IStep Step
    {
        get { return step; }
    }

    /// <summary>
    /// The clone receives the current entries; the edited step itself is left unchanged.
    /// </summary>
    public IStep GetStepTemplateClone()
    {
        WindowStep clone = (WindowStep)step.Clone();
        SaveToStep(clone);
        return clone;
    }

    /// <summary>
    /// Every empty input that is needed gets its own error mark. Text of only white space counts
    /// as empty.
    /// </summary>
    public bool ValidateContents()
    {
        errorProvider.Clear();
        bool valid = true;
        // Only inputs in use are checked, so hidden or unticked ones may stay empty.
        foreach (Control input in NeededInputs())
        {
            if (input.Text.Trim().Length == 0)
            {
                errorProvider.SetError(input, Required);
                valid = false;
            }
        }
        return valid;
    }

    /// <summary>
    /// The inputs of the ticked patterns, the values of the chosen operation and its variable when
    /// it is ticked or required.
    /// </summary>
    private List<Control> NeededInputs()
    {
        List<Control> needed = new List<Control>();
        if (titleCheck.Checked)
        {
            needed.Add(titleBox);
        }
        if (classCheck.Checked)
        {
            needed.Add(classBox);
        }
        if (controlStep != null && controlTextCheck.Checked)
        {
            needed.Add(controlTextBox);
        }
        if (controlStep != null && controlClassCheck.Checked)
        {
            needed.Add(controlClassBox);
        }
        // One box per value name: 0, 1 or 2. Take returns both boxes when the count is larger.
        needed.AddRange(new Control[] { valueBox, secondValueBox }.Take(step.ValueNames(SelectedOperation).Length));
        // An operation without a variable never needs the variable box, even when it is ticked.
        if (step.VariableName(SelectedOperation) != null && (variableCheck.Checked || step.VariableRequired))
        {
            needed.Add(variableBox);
        }
        return needed;
    }

    public bool ApplyChanges()
    {
        if (!ValidateContents())
        {
            return false;
        }
        SaveToStep(step);
        return true;
    }

    private void SaveToStep(WindowStep target)
    {
        target.UseTitle = titleCheck.Checked;
        target.WindowTitle = titleBox.Text;
        target.UseClass = classCheck.Checked;
        target.WindowClass = classBox.Text;
        // Steps without operations keep their stored Operation.
        if (step.Operations != null)
        {
            target.Operation = SelectedOperation;
        }
        target.Value = valueBox.Text;
        target.SecondValue = secondValueBox.Text;
        // For a required variable the box is always ticked here, so UseVariable is saved as true.
        target.UseVariable = variableCheck.Checked;
        target.Variable = variableBox.Text;
        if (controlStep != null)
        {
            // Relies on target being of the edited step's type, which holds for the step and for
            // its Clone.
            WindowControlStep control = (WindowControlStep)target;
            control.UseControlText = controlTextCheck.Checked;
            control.ControlText = controlTextBox.Text;
            control.UseControlClass = controlClassCheck.Checked;
            control.ControlClass = controlClassBox.Text;
        }
    }

    public void UpdateContents()
    {
        titleCheck.Checked = step.UseTitle;
        titleBox.Text = step.WindowTitle;
        classCheck.Checked = step.UseClass;
        classBox.Text = step.WindowClass;
        if (step.Operations != null)
        {
            // Operation must be a valid index into Operations, or the setter throws. The resulting
            // SelectedIndexChanged lays out the rows before the values below are loaded.
            operationBox.SelectedIndex = step.Operation;
        }
        valueBox.Text = step.Value;
        secondValueBox.Text = step.SecondValue;
        // A required variable shows as ticked even when UseVariable is false.
        variableCheck.Checked = step.UseVariable || step.VariableRequired;
        variableBox.Text = step.Variable;
        if (controlStep != null)
        {
            controlTextCheck.Checked = controlStep.UseControlText;
            controlTextBox.Text = controlStep.ControlText;
            controlClassCheck.Checked = controlStep.UseControlClass;
            controlClassBox.Text = controlStep.ControlClass;
        }
        // Run last, so the layout follows the loaded operation and the enabled state follows the
        // loaded checks.
        ShowOperationRows();
    }

    #endregion
}
