using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The editor of the file operation step (FileBatchStep): the operation, the patterns of the
/// files, the exclusions, the target folder and the operator's options. Its buttons choose the
/// source and target folders (PromptDialog) or the source folder alone (InputDialog); the chosen
/// source folder takes the place of the patterns' folders.
/// </summary>
public class FileBatchEditControl : FlowStepEditControl<FileBatchStep>
{
	private readonly ComboBox operationBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
	private readonly InputTextBox patternBox = new InputTextBox();
	private readonly InputTextBox exclusionBox = new InputTextBox();
	private readonly InputTextBox targetBox = new InputTextBox { Mode = InputTextBoxMode.Folder };
	private readonly Button foldersButton = new Button();
	private readonly Button folderButton = new Button();
	private readonly CheckBox createTargetBox = new CheckBox();
	private readonly CheckBox flattenBox = new CheckBox();
	private readonly CheckBox overwriteBox = new CheckBox();
	private readonly CheckBox errorIfNoMatchBox = new CheckBox();
	private readonly CheckBox collectErrorsBox = new CheckBox();
	private readonly CheckBox progressBox = new CheckBox();
	private readonly CheckBox appendBox = new CheckBox();

	public FileBatchEditControl(FileBatchStep step, IVariableContainer args)
		: base(step)
	{
		operationBox.Items.AddRange(FileBatchStep.OperationNames);
		// Subscribed before UpdateContents runs, so the first load already sets which target
		// controls are enabled.
		operationBox.SelectedIndexChanged += delegate { EnableTargetSettings(); };
		TextSteps.Size(this, 9);
		TextSteps.Row(this, 0, new Label(), "Operation:", operationBox);
		TextSteps.Row(this, 1, new Label(), "Files (patterns):", patternBox);
		TextSteps.Row(this, 2, new Label(), "Leave out:", exclusionBox);
		TextSteps.Row(this, 3, new Label(), "Target folder:", targetBox);
		TextSteps.Row(this, 4, foldersButton, "Source and target...", null, 150);
		TextSteps.Row(this, 4, folderButton, "Source folder...", null, 296);
		foldersButton.Click += delegate { ChooseFolders(); };
		folderButton.Click += delegate { ChooseFolder(); };
		CheckBox[] options = { createTargetBox, flattenBox, overwriteBox, errorIfNoMatchBox, collectErrorsBox, progressBox, appendBox };
		string[] texts = { "Create the target folder", "Flatten the folders", "Overwrite files", "No matching file is an error",
			"Report all errors at the end", "Show the progress", "Take the pattern's folder along" };
		for (int i = 0; i < options.Length; i++)
		{
			// Two checkboxes to a row, starting at row 5. Even indexes sit at x 8 and odd ones at
			// x 224, so the seven boxes fill rows 5 to 8, matching the 9 rows set by Size.
			TextSteps.Row(this, 5 + i / 2, options[i], texts[i], null, 8 + (i % 2) * 216);
			options[i].Width = 210;
		}
		patternBox.InitWithArgs(args.DefinedVariables);
		exclusionBox.InitWithArgs(args.DefinedVariables);
		targetBox.InitWithArgs(args.DefinedVariables);
		UpdateContents();
	}

	private bool Transfers
	{
		// This relies on Move and every operation before it in the enum being the ones that need a
		// target. The list items must stay in enum order.
		get { return operationBox.SelectedIndex <= (int)FileBatchStep.Operation.Move; }
	}

	private void EnableTargetSettings()
	{
		// folderButton stays enabled because it only chooses the source folder.
		targetBox.Enabled = foldersButton.Enabled = createTargetBox.Enabled = flattenBox.Enabled = overwriteBox.Enabled = Transfers;
	}

	public override bool ValidateContents()
	{
		errorProvider.Clear();
		if (patternBox.Text.Trim().Length == 0)
			errorProvider.SetError(patternBox, "Enter the files, or a folder.");
		// A target folder is required only for operations that transfer files.
		if (Transfers && targetBox.Text.Trim().Length == 0)
			errorProvider.SetError(targetBox, "Enter the target folder.");
		// Both checks always run, so both errors can show at once. The result is read back from
		// the provider.
		return errorProvider.GetError(patternBox).Length == 0 && errorProvider.GetError(targetBox).Length == 0;
	}

	protected override void SaveToStep(FileBatchStep target)
	{
		// The index maps straight to the enum, so OperationNames must list the operations in enum
		// order.
		target.Kind = (FileBatchStep.Operation)operationBox.SelectedIndex;
		target.PathString = patternBox.Text;
		target.PathDerivCopy = exclusionBox.Text;
		target.TargetFolder = targetBox.Text;
		target.CreateTarget = createTargetBox.Checked;
		target.FlattenStructureOption = flattenBox.Checked;
		target.OverwriteOption = overwriteBox.Checked;
		target.ErrorIfNoMatchOption = errorIfNoMatchBox.Checked;
		target.DisplayErrorMessageOption = collectErrorsBox.Checked;
		target.ShowProgressOption = progressBox.Checked;
		target.AppendOption = appendBox.Checked;
	}

	public override void UpdateContents()
	{
		operationBox.SelectedIndex = (int)step.Kind;
		patternBox.Text = step.PathString;
		exclusionBox.Text = step.PathDerivCopy;
		targetBox.Text = step.TargetFolder;
		createTargetBox.Checked = step.CreateTarget;
		flattenBox.Checked = step.FlattenStructureOption;
		overwriteBox.Checked = step.OverwriteOption;
		errorIfNoMatchBox.Checked = step.ErrorIfNoMatchOption;
		collectErrorsBox.Checked = step.DisplayErrorMessageOption;
		progressBox.Checked = step.ShowProgressOption;
		appendBox.Checked = step.AppendOption;
	}

	private string[] Patterns()
	{
		// "a.txt\r\nb.txt;c.txt" gives three patterns. Empty pieces from CRLF pairs or a trailing
		// ';' are dropped.
		return patternBox.Text.Split(new[] { '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// The folder of the first pattern.
	/// </summary>
	private string SourceFolder()
	{
		string[] patterns = Patterns();
		// "C:\\in\\*.txt" gives "C:\\in". A bare "*.txt" gives "", and a root path gives null,
		// which becomes "".
		return patterns.Length == 0 ? "" : Path.GetDirectoryName(patterns[0].Trim()) ?? "";
	}

	/// <summary>
	/// Puts each pattern's last part into the folder; with no pattern the folder is the pattern.
	/// </summary>
	private void SetSourceFolder(string folder)
	{
		string[] patterns = Patterns();
		// The patterns are joined with ';' again, so line breaks between them are lost. With
		// folder "D:\\out", "C:\\a\\*.txt" and "b.doc" become "D:\\out\\*.txt;D:\\out\\b.doc".
		patternBox.Text = patterns.Length == 0 ? folder : string.Join(";", patterns.Select(pattern => Path.Combine(folder, Path.GetFileName(pattern.Trim()))));
	}

	private void ChooseFolders()
	{
		using (PromptDialog dialog = new PromptDialog())
		{
			dialog.FirstValue = SourceFolder();
			dialog.SecondValue = targetBox.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				SetSourceFolder(dialog.FirstValue);
				targetBox.Text = dialog.SecondValue;
			}
		}
	}

	private void ChooseFolder()
	{
		using (InputDialog dialog = new InputDialog())
		{
			dialog.FolderPath = SourceFolder();
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				SetSourceFolder(dialog.FolderPath);
			}
		}
	}
}
