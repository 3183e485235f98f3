/*
 * Edits a ControlPropertiesStep through two window controls (myFromWindowControl and
 * myToWindowControl) and sixteen check box and combo box pairs, copying values between the form
 * and a step object. The constructor sizes the pickers, stores the step, configures the window
 * controls, loads the step's values into the form, and then fills every picker with the
 * container's defined variables. UpdateContents and SaveToStep copy the same fields in opposite
 * directions, so a field added to one must be added to the other with the same pairing.
 * ApplyChanges validates before writing back to the stored step. GetStepTemplateClone writes the
 * current form onto a clone and leaves the stored step untouched.
 */
using System;
using System.Windows.Forms;

public partial class ControlPropertiesEditor : UserControl, IStepEditControl
{
	#region Constructor
	/// <summary>
	/// InitializeComponent must run first because every later call touches controls it creates. The
	/// step must be stored before UpdateContents, which reads from it. InitializeSize uses only the
	/// form's controls, so it can run before the step is known.
	/// </summary>
	public ControlPropertiesEditor(ControlPropertiesStep step, IVariableContainer args)
	{
		InitializeComponent();
		InitializeSize();
		this.step = step;
		InitializeContents();
		UpdateContents();

		// Both window controls receive the same set of defined variables.
		myToWindowControl.LoadVariables(args.DefinedVariables);
		myFromWindowControl.LoadVariables(args.DefinedVariables);
		// Links the From control to the To control, so it runs only after both have loaded their
		// variables.
		myFromWindowControl.SetWindowControl(myToWindowControl);

		//Update the combo boxes for the predefined variables
		string varName;
		// Each defined variable key is offered in all sixteen pickers, wrapped on both sides by
		// the same decoded marker. The items are added after UpdateContents has set each picker's
		// text, so a value loaded from the step stays as it was.
		foreach(string key in args.DefinedVariables.Keys)
		{
			varName = StringDecoder.Decode("ᒍ") + key + StringDecoder.Decode("ᒍ");
			comboBoxReturnLeft.Items.Add(varName);
			comboBoxReturnTop.Items.Add(varName);
			comboBoxReturnWidth.Items.Add(varName);
			comboBoxReturnHeight.Items.Add(varName);
			comboBoxFromLeft.Items.Add(varName);
			comboBoxFromTop.Items.Add(varName);
			comboBoxFromWidth.Items.Add(varName);
			comboBoxFromHeight.Items.Add(varName);
			comboBoxToLeft.Items.Add(varName);
			comboBoxToTop.Items.Add(varName);
			comboBoxToWidth.Items.Add(varName);
			comboBoxToHeight.Items.Add(varName);
			comboBoxWaitCondition.Items.Add(varName);
			comboBoxWaitTimeout.Items.Add(varName);
			comboBoxWaitMimimum.Items.Add(varName);
			comboBoxWaitPosition.Items.Add(varName);
		}
	}

	/// <summary>
	/// Both window controls start collapsed with auto-hidden sections. Only the From control also
	/// auto-hides its menu.
	/// </summary>
	private void InitializeContents()
	{
		myToWindowControl.ExpandWindow(false);
		myToWindowControl.AutoHideSection(true);
		myFromWindowControl.ExpandWindow(false);
		myFromWindowControl.AutoHideSection(true);
		myFromWindowControl.AutoHideMenu(true);
	}

	/// <summary>
	/// Stretches each group of eight pickers to the right edge of a tab, less a 25-pixel margin.
	/// The first picker's Left stands in for the whole group, so the pickers in a group are assumed
	/// to share one left edge. The Return and From pickers are sized against tabVariables, and the
	/// To and Wait pickers against tabOptions.
	/// </summary>
	private void InitializeSize()
	{
		ComboBox[] fromComboBoxes = {comboBoxReturnLeft, comboBoxReturnTop, comboBoxReturnWidth, comboBoxReturnHeight,
										comboBoxFromLeft, comboBoxFromTop, comboBoxFromWidth, comboBoxFromHeight};
		ComboBox[] toComboBoxes = {comboBoxToLeft, comboBoxToTop, comboBoxToWidth, comboBoxToHeight,
										comboBoxWaitCondition, comboBoxWaitTimeout, comboBoxWaitMimimum, comboBoxWaitPosition};

		int newwidth;
		// For example, a tab width of 400 and a Left of 150 give 400 - 150 - 25 = 225. A tab only
		// 160 wide gives -15, and the widths are then left as designed.
		newwidth = tabVariables.Width - fromComboBoxes[0].Left - 25;

		if (newwidth > 0)
			foreach(ComboBox ctl in fromComboBoxes)
				ctl.Width = newwidth;

		newwidth = tabOptions.Width - toComboBoxes[0].Left - 25;
		if (newwidth > 0)
			foreach (ComboBox ctl in toComboBoxes)
				ctl.Width = newwidth;
	}
	#endregion

	#region Implementation of IStepEditControl
	/// <summary>
	/// Returns the ControlPropertiesEditor as the UserControl object
	/// </summary>
	public UserControl UserControl
	{
		get {return this;}
	}

	/// <summary>
	/// Gets the Step to be edited by the IStepEditControl
	/// </summary>
	public IStep Step
	{
		// Returns the stored step itself, not a copy, so callers see whatever ApplyChanges has
		// written into it.
		get {return step;}
	}
	#endregion

	/// <summary>
	/// Gets a clone from the step edited by the editor window
	/// </summary>
	/// <returns>A clone of the step</returns>
	public IStep GetStepTemplateClone()
	{
		// The clone receives the form's current values without validation, so it can hold empty
		// text in a checked field. The stored step is not modified.
		ControlPropertiesStep step = (ControlPropertiesStep)this.step.Clone();
		SaveToStep(step);
		return step;
	}

	/// <summary>
	/// Verifies that the contents of the editor window are valid
	/// </summary>
	/// <returns>true if valid, otherwise false</returns>
	public bool ValidateContents()
	{
		// Clears marks from any earlier run, so only the current failures remain flagged.
		errorProvider1.Clear();

		bool fromOK = true;
		bool toOK = true;
		bool variablesOK = true;

		// Both window controls are validated on every call, before the picker checks, so errors on
		// every tab are marked in a single pass.
		fromOK = myFromWindowControl.ValidateContents();
		toOK = myToWindowControl.ValidateContents();

		// Each check fails only when its box is checked and its text is empty or whitespace. A
		// checked box with "  " fails, while an unchecked box with empty text passes. No check
		// stops the ones after it, and all of them use the same decoded message.
		if (checkBoxFromLeft.Checked && comboBoxFromLeft.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxFromLeft, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxFromTop.Checked && comboBoxFromTop.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxFromTop, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxFromWidth.Checked && comboBoxFromWidth.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxFromWidth, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxFromHeight.Checked && comboBoxFromHeight.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxFromHeight, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxToLeft.Checked && comboBoxToLeft.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxToLeft, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxToTop.Checked && comboBoxToTop.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxToTop, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxToWidth.Checked && comboBoxToWidth.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxToWidth, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxToHeight.Checked && comboBoxToHeight.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxToHeight, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxReturnLeft.Checked && comboBoxReturnLeft.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxReturnLeft, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxReturnTop.Checked && comboBoxReturnTop.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxReturnTop, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxReturnWidth.Checked && comboBoxReturnWidth.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxReturnWidth, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}
		if (checkBoxReturnHeight.Checked && comboBoxReturnHeight.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxReturnHeight, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}

		if (checkBoxWaitCondition.Checked && comboBoxWaitCondition.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxWaitCondition, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}

		if (checkBoxWaitPosition.Checked && comboBoxWaitPosition.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxWaitPosition, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}

		if (checkBoxWaitTimeout.Checked && comboBoxWaitTimeout.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxWaitTimeout, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}

		if (checkBoxWaitMimimum.Checked && comboBoxWaitMimimum.Text.Trim().Length == 0)
		{
			errorProvider1.SetError(comboBoxWaitMimimum, StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓒᓎᓕᓍᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			variablesOK = false;
		}

		// Selects the first failing tab in this order: From control (0), To control (1), then the
		// pickers (2). With no failure, the selected tab is left as it is.
		if (!fromOK)
			tabControl1.SelectedIndex = 0;
		else if (!toOK)
			tabControl1.SelectedIndex = 1;
		else if (!variablesOK)
			tabControl1.SelectedIndex = 2;

		return fromOK && toOK && variablesOK;
	}

	/// <summary>
	/// Saves the contents in the editor window to the step
	/// </summary>
	/// <param name="step">Step whode contents will be replaced</param>
	public void SaveToStep(ControlPropertiesStep step)
	{
		// The To control supplies Description through IsRequired, in the same pairing that
		// UpdateContents reads back.
		step.Option2Text = myToWindowControl.Option2Text;
		step.Description = myToWindowControl.Description;
		step.Version = myToWindowControl.Version;
		step.Option2Flag = myToWindowControl.Option2Flag;
		step.IsEnabled = myToWindowControl.IsEnabled;
		step.IsLocked = myToWindowControl.IsLocked;
		step.IsDirty = myToWindowControl.IsDirty;
		step.IsRequired = myToWindowControl.IsRequired;

		// The From control supplies Caption through IsSelectable. These are the fields that the
		// step's Summary partly reports.
		step.Caption = myFromWindowControl.Caption;
		step.Hint = myFromWindowControl.Hint;
		step.Group = myFromWindowControl.Group;
		step.Footer = myFromWindowControl.Footer;
		step.Prefix = myFromWindowControl.Prefix;
		step.Suffix = myFromWindowControl.Suffix;
		step.Kind = myFromWindowControl.Kind;
		step.Option11Text = myFromWindowControl.Option11Text;
		step.IsOptional = myFromWindowControl.IsOptional;
		step.IsReadOnly = myFromWindowControl.IsReadOnly;
		step.IsVisible = myFromWindowControl.IsVisible;
		step.IsExpanded = myFromWindowControl.IsExpanded;
		step.IsCollapsible = myFromWindowControl.IsCollapsible;
		step.Option11Flag = myFromWindowControl.Option11Flag;
		step.IsFrozen = myFromWindowControl.IsFrozen;
		step.IsSelectable = myFromWindowControl.IsSelectable;

		// Each picker's text is saved even when its box is unchecked, so a cleared box keeps its
		// value and UpdateContents restores it. The Return pickers map to First through Fourth and
		// the From pickers to Fifth through Eighth. The To pickers map to Ninth through Twelfth.
		// Wait condition, timeout, WaitMimimum and position map to Thirteenth through Sixteenth.
		step.FirstValue = comboBoxReturnLeft.Text;
		step.IsPinned = checkBoxReturnLeft.Checked;
		step.SecondValue = comboBoxReturnTop.Text;
		step.IsSealed = checkBoxReturnTop.Checked;
		step.ThirdValue = comboBoxReturnWidth.Text;
		step.ThirdValueEnabled = checkBoxReturnWidth.Checked;
		step.FourthValue = comboBoxReturnHeight.Text;
		step.FourthValueEnabled = checkBoxReturnHeight.Checked;
		step.FifthValue = comboBoxFromLeft.Text;
		step.FifthValueEnabled = checkBoxFromLeft.Checked;
		step.SixthValue = comboBoxFromTop.Text;
		step.SixthValueEnabled = checkBoxFromTop.Checked;
		step.SeventhValue = comboBoxFromWidth.Text;
		step.SeventhValueEnabled = checkBoxFromWidth.Checked;
		step.EighthValue = comboBoxFromHeight.Text;
		step.EighthValueEnabled = checkBoxFromHeight.Checked;
		step.NinthValue = comboBoxToLeft.Text;
		step.NinthValueEnabled = checkBoxToLeft.Checked;
		step.TenthValue = comboBoxToTop.Text;
		step.TenthValueEnabled = checkBoxToTop.Checked;
		step.EleventhValue = comboBoxToWidth.Text;
		step.EleventhValueEnabled = checkBoxToWidth.Checked;
		step.TwelfthValue = comboBoxToHeight.Text;
		step.TwelfthValueEnabled = checkBoxToHeight.Checked;
		step.ThirteenthValue = comboBoxWaitCondition.Text;
		step.ThirteenthValueEnabled = checkBoxWaitCondition.Checked;
		step.FourteenthValue = comboBoxWaitTimeout.Text;
		step.FourteenthValueEnabled = checkBoxWaitTimeout.Checked;
		step.FifteenthValue = comboBoxWaitMimimum.Text;
		step.FifteenthValueEnabled = checkBoxWaitMimimum.Checked;
		step.SixteenthValue = comboBoxWaitPosition.Text;
		step.SixteenthValueEnabled = checkBoxWaitPosition.Checked;
	}

	/// <summary>
	/// Saves the contents in the editor window to the step
	/// </summary>
	/// <returns>true if successful, otherwise false</returns>
	public bool ApplyChanges()
	{
		// On failure the stored step is left unchanged and the error marks stay visible.
		bool valid = ValidateContents();
		if (valid)
			SaveToStep(step);

		return valid;
	}

	/// <summary>
	/// Updates the contents in the editor according to the status of the step
	/// </summary>
	public void UpdateContents()
	{
		// Reverses SaveToStep with the same pairing, so a value saved and reloaded comes back in
		// the same control.
		myToWindowControl.Option2Text = step.Option2Text;
		myToWindowControl.Description = step.Description;
		myToWindowControl.Version = step.Version;
		myToWindowControl.Option2Flag = step.Option2Flag;
		myToWindowControl.IsEnabled = step.IsEnabled;
		myToWindowControl.IsLocked = step.IsLocked;
		myToWindowControl.IsDirty = step.IsDirty;
		myToWindowControl.IsRequired = step.IsRequired;

		myFromWindowControl.Caption = step.Caption;
		myFromWindowControl.Hint = step.Hint;
		myFromWindowControl.Group = step.Group;
		myFromWindowControl.Footer = step.Footer;
		myFromWindowControl.Prefix = step.Prefix;
		myFromWindowControl.Suffix = step.Suffix;
		myFromWindowControl.Kind = step.Kind;
		myFromWindowControl.Option11Text = step.Option11Text;
		myFromWindowControl.IsOptional = step.IsOptional;
		myFromWindowControl.IsReadOnly = step.IsReadOnly;
		myFromWindowControl.IsVisible = step.IsVisible;
		myFromWindowControl.IsExpanded = step.IsExpanded;
		myFromWindowControl.IsCollapsible = step.IsCollapsible;
		myFromWindowControl.Option11Flag = step.Option11Flag;
		myFromWindowControl.IsFrozen = step.IsFrozen;
		myFromWindowControl.IsSelectable = step.IsSelectable;

		// Setting Checked can raise the CheckedChanged handlers below, which keep each picker's
		// Enabled state in line with its box.
		comboBoxReturnLeft.Text = step.FirstValue;
		checkBoxReturnLeft.Checked = step.IsPinned;
		comboBoxReturnTop.Text = step.SecondValue;
		checkBoxReturnTop.Checked = step.IsSealed;
		comboBoxReturnWidth.Text = step.ThirdValue;
		checkBoxReturnWidth.Checked = step.ThirdValueEnabled;
		comboBoxReturnHeight.Text = step.FourthValue;
		checkBoxReturnHeight.Checked = step.FourthValueEnabled;
		comboBoxFromLeft.Text = step.FifthValue;
		checkBoxFromLeft.Checked = step.FifthValueEnabled;
		comboBoxFromTop.Text = step.SixthValue;
		checkBoxFromTop.Checked = step.SixthValueEnabled;
		comboBoxFromWidth.Text = step.SeventhValue;
		checkBoxFromWidth.Checked = step.SeventhValueEnabled;
		comboBoxFromHeight.Text = step.EighthValue;
		checkBoxFromHeight.Checked = step.EighthValueEnabled;
		comboBoxToLeft.Text = step.NinthValue;
		checkBoxToLeft.Checked = step.NinthValueEnabled;
		comboBoxToTop.Text = step.TenthValue;
		checkBoxToTop.Checked = step.TenthValueEnabled;
		comboBoxToWidth.Text = step.EleventhValue;
		checkBoxToWidth.Checked = step.EleventhValueEnabled;
		comboBoxToHeight.Text = step.TwelfthValue;
		checkBoxToHeight.Checked = step.TwelfthValueEnabled;
		comboBoxWaitCondition.Text = step.ThirteenthValue;
		checkBoxWaitCondition.Checked = step.ThirteenthValueEnabled;
		comboBoxWaitTimeout.Text = step.FourteenthValue;
		checkBoxWaitTimeout.Checked = step.FourteenthValueEnabled;
		comboBoxWaitMimimum.Text = step.FifteenthValue;
		checkBoxWaitMimimum.Checked = step.FifteenthValueEnabled;
		comboBoxWaitPosition.Text = step.SixteenthValue;
		checkBoxWaitPosition.Checked = step.SixteenthValueEnabled;
	}

	/// <summary>
	/// Each handler ties one picker's Enabled state to its check box. Disabling a picker keeps its
	/// text, and SaveToStep still saves that text.
	/// </summary>
	private void checkBoxFromLeft_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxFromLeft.Enabled = checkBoxFromLeft.Checked;
	}

	private void checkBoxFromTop_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxFromTop.Enabled = checkBoxFromTop.Checked;
	}

	private void checkBoxFromWidth_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxFromWidth.Enabled = checkBoxFromWidth.Checked;
	}

	private void checkBoxFromHeight_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxFromHeight.Enabled = checkBoxFromHeight.Checked;
	}

	private void checkBoxToLeft_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxToLeft.Enabled = checkBoxToLeft.Checked;
	}

	private void checkBoxToTop_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxToTop.Enabled = checkBoxToTop.Checked;
	}

	private void checkBoxToWidth_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxToWidth.Enabled = checkBoxToWidth.Checked;
	}

	private void checkBoxToHeight_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxToHeight.Enabled = checkBoxToHeight.Checked;
	}

	private void checkBoxReturnLeft_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxReturnLeft.Enabled = checkBoxReturnLeft.Checked;
	}

	private void checkBoxReturnTop_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxReturnTop.Enabled = checkBoxReturnTop.Checked;
	}

	private void checkBoxReturnWidth_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxReturnWidth.Enabled = checkBoxReturnWidth.Checked;
	}

	private void checkBoxReturnHeight_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxReturnHeight.Enabled = checkBoxReturnHeight.Checked;
	}

	private void checkBoxWaitCondition_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxWaitCondition.Enabled = checkBoxWaitCondition.Checked;
	}

	private void checkBoxWaitPosition_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxWaitPosition.Enabled = checkBoxWaitPosition.Checked;
	}

	private void checkBoxWaitTimeout_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxWaitTimeout.Enabled = checkBoxWaitTimeout.Checked;
	}

	private void checkBoxWaitMimimum_CheckedChanged(object sender, EventArgs e)
	{
		comboBoxWaitMimimum.Enabled = checkBoxWaitMimimum.Checked;
	}

	/// <summary>
	/// Disposes the form's components only on an explicit Dispose call, not from a finalizer, and
	/// then lets the base class release the control.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
}
