using System.Windows.Forms;

/// <summary>
/// The editor of the for-each-process step (ForEachProcessStep): which processes the loop visits,
/// whether it shows its progress, and the sixteen process values with the variables they go into.
/// </summary>
public class ForEachProcessStepEditControl : FlowStepEditControl<ForEachProcessStep>
{
	/// <summary>
	/// The values: each is the step's pair of properties "Store" + name and name + "Variable".
	/// </summary>
	private static readonly string[] Values = { "FileName", "ProcessName", "ProcessId", "MachineName", "StartTime", "ThreadCount",
		"Priority", "WindowTitle", "WindowHandle", "WorkingSet", "PeakWorkingSet", "PagedMemory", "PeakPagedMemory",
		"PagedSystemMemory", "VirtualMemory", "PeakVirtualMemory" };

	/// <summary>
	/// Parallel to Values: entry i titles value i, so both arrays must keep the same length and
	/// order.
	/// </summary>
	private static readonly string[] ValueTitles = { "Module file name", "Process name", "Process id", "Machine name", "Start time",
		"Thread count", "Base priority", "Main window title", "Main window handle", "Working set", "Peak working set",
		"Paged memory", "Peak paged memory", "Paged system memory", "Virtual memory", "Peak virtual memory" };

	private readonly ComboBox kindBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
	private readonly CheckBox useFilterBox = new CheckBox();
	private readonly InputTextBox filterBox = new InputTextBox();
	private readonly CheckBox showProgressBox = new CheckBox();
	private readonly CheckBox[] storeBoxes = new CheckBox[Values.Length];
	private readonly ComboBox[] variableBoxes = new ComboBox[Values.Length];

	public ForEachProcessStepEditControl(ForEachProcessStep step, IVariableContainer args)
		: base(step)
	{
		// The item order must match the ProcessSelectionModes values, because save and load cast
		// between SelectedIndex and the mode.
		kindBox.Items.AddRange(new object[] { "All running processes", "Processes with a main window" });
		// Three fixed rows plus two values per row, so sixteen values give 3 + 8 = 11 rows. An odd
		// count would leave the last value's row out of the size.
		TextSteps.Size(this, 3 + Values.Length / 2);
		Width = 600;
		TextSteps.Row(this, 0, new Label(), "Processes:", kindBox);
		TextSteps.Row(this, 1, useFilterBox, "Name matches:", filterBox);
		TextSteps.Row(this, 2, showProgressBox, "Show the progress", null);
		useFilterBox.CheckedChanged += delegate { filterBox.Enabled = useFilterBox.Checked; };
		filterBox.InitWithArgs(args.DefinedVariables);
		for (int i = 0; i < Values.Length; i++)
		{
			CheckBox storeBox = storeBoxes[i] = new CheckBox { Text = ValueTitles[i] + ":" };
			ComboBox variableBox = variableBoxes[i] = new ComboBox();
			foreach (string name in args.DefinedVariables.Keys)
			{
				variableBox.Items.Add(name);
			}
			// Two columns 292 apart, below the three fixed rows: i = 0 sits at (8, 92), i = 1 at
			// (300, 92), and i = 15 at (300, 288).
			int x = 8 + (i % 2) * 292;
			int y = 8 + (3 + i / 2) * 28;
			storeBox.SetBounds(x, y + 2, 164, 23);
			variableBox.SetBounds(x + 166, y, 116, 23);
			// storeBox and variableBox are declared inside the loop, so each handler captures its
			// own pair.
			storeBox.CheckedChanged += delegate { variableBox.Enabled = storeBox.Checked; };
			Controls.Add(storeBox);
			Controls.Add(variableBox);
		}
		UpdateContents();
	}

	/// <summary>
	/// A name filter in use needs its text, and each value stored needs its variable.
	/// </summary>
	public override bool ValidateContents()
	{
		errorProvider.Clear();
		bool valid = true;
		if (useFilterBox.Checked && filterBox.Text.Trim().Length == 0)
		{
			errorProvider.SetError(filterBox, "The name to match is required.");
			valid = false;
		}
		for (int i = 0; i < Values.Length; i++)
		{
			if (storeBoxes[i].Checked && variableBoxes[i].Text.Trim().Length == 0)
			{
				errorProvider.SetError(variableBoxes[i], "Variable name is required.");
				valid = false;
			}
		}
		return valid;
	}

	protected override void SaveToStep(ForEachProcessStep target)
	{
		target.FilterKind = (ForEachProcessStep.ProcessSelectionModes)kindBox.SelectedIndex;
		target.UseFilter = useFilterBox.Checked;
		// The filter text is saved even when the filter is off, so it survives toggling the
		// filter.
		target.ProcessFilter = filterBox.Text;
		target.ShowProgress = showProgressBox.Checked;
		for (int i = 0; i < Values.Length; i++)
		{
			// GetProperty returns null for a missing name. Each entry therefore needs a bool
			// "Store" property and a string "Variable" property on the step.
			typeof(ForEachProcessStep).GetProperty("Store" + Values[i]).SetValue(target, storeBoxes[i].Checked, null);
			typeof(ForEachProcessStep).GetProperty(Values[i] + "Variable").SetValue(target, variableBoxes[i].Text, null);
		}
	}

	public override void UpdateContents()
	{
		kindBox.SelectedIndex = (int)step.FilterKind;
		useFilterBox.Checked = step.UseFilter;
		filterBox.Text = step.ProcessFilter;
		// Enabled is set directly because assigning an unchanged Checked raises no CheckedChanged.
		filterBox.Enabled = step.UseFilter;
		showProgressBox.Checked = step.ShowProgress;
		for (int i = 0; i < Values.Length; i++)
		{
			storeBoxes[i].Checked = (bool)typeof(ForEachProcessStep).GetProperty("Store" + Values[i]).GetValue(step, null);
			variableBoxes[i].Text = (string)typeof(ForEachProcessStep).GetProperty(Values[i] + "Variable").GetValue(step, null);
			variableBoxes[i].Enabled = storeBoxes[i].Checked;
		}
	}
}
