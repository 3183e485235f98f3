using System.Windows.Forms;

/// <summary>
/// The editor of the for-each-file step (FileLoopStep): the path of the files and the nine
/// variables their values go into, above, and the step's options below them.
/// </summary>
public partial class FileLoopEditControl
{
	private InputTextBox m_srcControl;
	private FileLoopStep m_editorClient;
	private readonly CheckBox m_cbIncludeSubdirectories = new CheckBox();
	private readonly CheckBox m_cbThrowIfNoFiles = new CheckBox();
	private readonly CheckBox m_cbSkipHidden = new CheckBox();
	private readonly CheckBox m_cbSkipSystem = new CheckBox();
	private readonly CheckBox m_cbSkipReadOnly = new CheckBox();
	private readonly CheckBox m_cbShowStatus = new CheckBox();

	public FileLoopEditControl(FileLoopStep step, IVariableContainer args)
	{
		// Must come first: m_srcControl, the variable boxes and m_groupBoxFiles are created there
		// and used below.
		InitializeComponent();
		m_editorClient = step;
		m_srcControl.InitWithArgs(args.DefinedVariables);
		// Each box gets the same defined variable names, in the order DefinedVariables.Keys yields
		// them.
		foreach (ComboBox box in new ComboBox[] { m_cmbNameVariable, m_cmbExtensionVariable, m_cmbFileNameVariable,
			m_cmbFullPathVariable, m_cmbDirectoryVariable, m_cmbSizeVariable, m_cmbCreatedVariable,
			m_cmbAccessedVariable, m_cmbModifiedVariable })
		{
			foreach (string name in args.DefinedVariables.Keys)
			{
				box.Items.Add(name);
			}
		}
		// options and texts are parallel arrays; index i places a box in column i % 3 and row i /
		// 3, so i = 4 lands 195 px right and 24 px down from the first.
		CheckBox[] options = { m_cbIncludeSubdirectories, m_cbThrowIfNoFiles, m_cbShowStatus, m_cbSkipHidden, m_cbSkipSystem, m_cbSkipReadOnly };
		string[] texts = { "Include subdirectories", "No matching file is an error", "Show the progress", "Skip hidden files", "Skip system files", "Skip read-only files" };
		for (int i = 0; i < options.Length; i++)
		{
			options[i].Text = texts[i];
			options[i].SetBounds(m_groupBoxFiles.Left + 6 + (i % 3) * 195, m_groupBoxFiles.Bottom + 4 + (i / 3) * 24, 190, 22);
			Controls.Add(options[i]);
		}
		// Two rows of 22 px at 24 px spacing end 50 px below the group box; 56 leaves a small
		// margin.
		Size = new System.Drawing.Size(m_groupBoxFiles.Right + 3, m_groupBoxFiles.Bottom + 56);
		// Runs after the option boxes exist, because UpdateOptions sets their Checked state.
		UpdateContents();
	}

	public IStep Step
	{
		get { return m_editorClient; }
	}

	/// <summary>
	/// A copy of the step with the editor's current settings, valid or not.
	/// </summary>
	public IStep GetStepTemplateClone()
	{
		// The clone gets the editor's values without validation, and the edited step itself is
		// left untouched.
		FileLoopStep clone = (FileLoopStep)m_editorClient.Clone();
		SaveTo(clone);
		return clone;
	}

	/// <summary>
	/// Adding an option needs a line here and a matching one in UpdateOptions.
	/// </summary>
	private void SaveOptionsTo(FileLoopStep client)
	{
		client.IncludeSubdirectories = m_cbIncludeSubdirectories.Checked;
		client.ThrowIfNoFiles = m_cbThrowIfNoFiles.Checked;
		client.SkipHidden = m_cbSkipHidden.Checked;
		client.SkipSystem = m_cbSkipSystem.Checked;
		client.SkipReadOnly = m_cbSkipReadOnly.Checked;
		client.ShowStatus = m_cbShowStatus.Checked;
	}

	private void UpdateOptions()
	{
		m_cbIncludeSubdirectories.Checked = m_editorClient.IncludeSubdirectories;
		m_cbThrowIfNoFiles.Checked = m_editorClient.ThrowIfNoFiles;
		m_cbSkipHidden.Checked = m_editorClient.SkipHidden;
		m_cbSkipSystem.Checked = m_editorClient.SkipSystem;
		m_cbSkipReadOnly.Checked = m_editorClient.SkipReadOnly;
		m_cbShowStatus.Checked = m_editorClient.ShowStatus;
	}
}
