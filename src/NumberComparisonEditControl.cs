using System.Windows.Forms;

/// <summary>
/// The editor of the number comparison step (NumberComparisonStep): two numbers, how they are compared and
/// whether the block runs when the comparison does not hold.
/// </summary>
public class NumberComparisonEditControl : FlowStepEditControl<NumberComparisonStep>
{
	private readonly InputTextBox firstBox = new InputTextBox();
	private readonly ComboBox operatorBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
	private readonly InputTextBox secondBox = new InputTextBox();
	private readonly CheckBox unlessBox = new CheckBox();

	public NumberComparisonEditControl(NumberComparisonStep step, IVariableContainer args)
		: base(step)
	{
		// The items are read and written by index cast to and from NumberComparisonStep.Operator,
		// so their order must match that enum's values.
		operatorBox.Items.AddRange(NumberComparisonStep.Operators);
		TextSteps.Size(this, 4);
		TextSteps.Row(this, 0, new Label(), "First number:", firstBox);
		TextSteps.Row(this, 1, new Label(), "Comparison:", operatorBox);
		TextSteps.Row(this, 2, new Label(), "Second number:", secondBox);
		TextSteps.Row(this, 3, unlessBox, "Run the block when the comparison does not hold", null);
		unlessBox.Width = 400;
		firstBox.InitWithArgs(args.DefinedVariables);
		secondBox.InitWithArgs(args.DefinedVariables);
		// Runs after the operator items are added, so that setting SelectedIndex has a matching
		// item.
		UpdateContents();
	}

	public override bool ValidateContents()
	{
		errorProvider.Clear();
		bool valid = true;
		foreach (InputTextBox box in new[] { firstBox, secondBox })
		{
			// A box holding only whitespace counts as empty. The text is not checked to be a
			// number here.
			if (box.Text.Trim().Length == 0)
			{
				errorProvider.SetError(box, "A number is required.");
				valid = false;
			}
		}
		return valid;
	}

	protected override void SaveToStep(NumberComparisonStep target)
	{
		target.FirstNumber = firstBox.Text;
		target.Comparison = (NumberComparisonStep.Operator)operatorBox.SelectedIndex;
		target.SecondNumber = secondBox.Text;
		target.Negated = unlessBox.Checked;
	}

	public override void UpdateContents()
	{
		firstBox.Text = step.FirstNumber;
		// Throws ArgumentOutOfRangeException if step.Comparison is outside the operator list.
		operatorBox.SelectedIndex = (int)step.Comparison;
		secondBox.Text = step.SecondNumber;
		unlessBox.Checked = step.Negated;
	}
}
