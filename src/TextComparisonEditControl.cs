using System.Windows.Forms;

/// <summary>
/// The editor of the text comparison step (TextComparisonStep): the text, how it is compared with the
/// second text, matching case, whether the block runs when the comparison does not hold, and the
/// step's description.
/// </summary>
public class TextComparisonEditControl : FlowStepEditControl<TextComparisonStep>
{
	private readonly InputTextBox textBox = new InputTextBox();
	private readonly ComboBox variantBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
	private readonly InputTextBox compareBox = new InputTextBox();
	private readonly CheckBox matchCaseBox = new CheckBox();
	private readonly CheckBox unlessBox = new CheckBox();
	private readonly TextBox descriptionBox = new TextBox();

	public TextComparisonEditControl(TextComparisonStep step, IVariableContainer args)
		: base(step)
	{
		// Items are added in Operators order, so a SelectedIndex and an Operator value must be the
		// same number: the third entry must be Operator value 2.
		variantBox.Items.AddRange(TextComparisonStep.Operators);
		TextSteps.Size(this, 6);
		TextSteps.Row(this, 0, new Label(), "Text:", textBox);
		TextSteps.Row(this, 1, new Label(), "Comparison:", variantBox);
		TextSteps.Row(this, 2, new Label(), "Compare with:", compareBox);
		TextSteps.Row(this, 3, matchCaseBox, "Match case", null);
		TextSteps.Row(this, 4, unlessBox, "Run the block when the comparison does not hold", null);
		unlessBox.Width = 400;
		TextSteps.Row(this, 5, new Label(), "Description:", descriptionBox);
		textBox.InitWithArgs(args.DefinedVariables);
		compareBox.InitWithArgs(args.DefinedVariables);
		// This runs after the combo box is filled, because setting SelectedIndex on an empty list
		// throws.
		UpdateContents();
	}

	public override bool ValidateContents()
	{
		errorProvider.Clear();
		// Whitespace-only text fails, while the compare text may be empty.
		if (textBox.Text.Trim().Length == 0)
		{
			errorProvider.SetError(textBox, "The text is required.");
			return false;
		}
		return true;
	}

	protected override void SaveToStep(TextComparisonStep target)
	{
		// Texts are stored as typed, untrimmed, even though validation trims.
		target.Text = textBox.Text;
		target.Comparison = (TextComparisonStep.Operator)variantBox.SelectedIndex;
		target.CompareWith = compareBox.Text;
		target.MatchCase = matchCaseBox.Checked;
		target.Negated = unlessBox.Checked;
		target.Description = descriptionBox.Text;
	}

	public override void UpdateContents()
	{
		textBox.Text = step.Text;
		variantBox.SelectedIndex = (int)step.Comparison;
		compareBox.Text = step.CompareWith;
		matchCaseBox.Checked = step.MatchCase;
		unlessBox.Checked = step.Negated;
		descriptionBox.Text = step.Description;
	}
}
