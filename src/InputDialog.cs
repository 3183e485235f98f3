/*
 * Collects a folder path: FolderPath reads or presets the text box, and validation closes the
 * dialog with OK only when the trimmed path is non-empty.
 */
using System;
using System.Windows.Forms;

public partial class InputDialog
{
	public InputDialog()
	{
		InitializeComponent();
	}

	public string FolderPath
	{
		get { return DirectoryTextBox.Text; }
		set { DirectoryTextBox.Text = value; }
	}
	
	private void ButtonValidateClick(object sender, EventArgs e)
	{
		bool IsValid = true;
		FormErrorProvider.Clear();
		
		if (DirectoryTextBox.Text.Trim().Length == 0)
		{
			FormErrorProvider.SetError(DirectoryTextBox, ResourceStrings.FolderMissing);
			IsValid = false;
		}
		if (IsValid)
		{
			DialogResult = DialogResult.OK;
		}
		else
		{
			// None keeps the modal dialog open with the error shown.
			DialogResult = DialogResult.None;
		}
	}
	private void ButtonCancelClick(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}	
}
