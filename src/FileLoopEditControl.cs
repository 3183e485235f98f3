/*
 * Edits a file-loop step through a path box and nine check box and combo box pairs, where each
 * pair says whether a file property goes into a named variable. UpdateContents copies the step
 * held in m_editorClient into the controls. The CheckedChanged handlers enable each combo box only
 * while its check box is ticked. ApplyChanges runs ValidateContents and, only when that passes,
 * calls SaveTo to write the controls back. The designer creates every combo box disabled, so their
 * state follows from the check boxes that UpdateContents sets.
 */
using System;
using System.Windows.Forms;

public partial class FileLoopEditControl : System.Windows.Forms.UserControl, IStepEditControl
{

	/// <summary>
	/// Owns the error provider and the tool tip, which are both created with this container, so
	/// Dispose releases them through it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.CheckBox m_cbSetSizeVariable;
	private System.Windows.Forms.ComboBox m_cmbModifiedVariable;
	private System.Windows.Forms.CheckBox m_cbSetModifiedVariable;
	private System.Windows.Forms.ComboBox m_cmbAccessedVariable;
	private System.Windows.Forms.ComboBox m_cmbCreatedVariable;
	private System.Windows.Forms.CheckBox m_cbSetCreatedVariable;
	private System.Windows.Forms.CheckBox m_cbSetAccessedVariable;
	/// <summary>
	/// Marks each field that fails ValidateContents, which clears it at the start of every run.
	/// </summary>
	private System.Windows.Forms.ErrorProvider m_errorProvider;
	private System.Windows.Forms.Label m_labelSrc;
	private System.Windows.Forms.GroupBox m_groupBoxFiles;
	private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
	private System.Windows.Forms.Panel m_panelLeft;
	private System.Windows.Forms.ComboBox m_cmbNameVariable;
	private System.Windows.Forms.ComboBox m_cmbDirectoryVariable;
	private System.Windows.Forms.CheckBox m_cbSetDirectoryVariable;
	private System.Windows.Forms.ComboBox m_cmbFullPathVariable;
	private System.Windows.Forms.CheckBox m_cbSetFullPathVariable;
	private System.Windows.Forms.ComboBox m_cmbFileNameVariable;
	private System.Windows.Forms.ComboBox m_cmbExtensionVariable;
	private System.Windows.Forms.CheckBox m_cbSetFileNameVariable;
	private System.Windows.Forms.CheckBox m_cbSetExtensionVariable;
	private System.Windows.Forms.CheckBox m_cbSetNameVariable;
	private System.Windows.Forms.Panel m_panelRight;
	private System.Windows.Forms.ComboBox m_cmbSizeVariable;
	private System.Windows.Forms.ToolTip m_toolTip;

	#region IStepEditControl Members

	/// <summary>
	/// Returns this control itself so the host can place it in its own layout through the
	/// IStepEditControl interface.
	/// </summary>
	public UserControl UserControl {
		get { return this; }
	}

	#endregion

	#region IStepEditControl Members


	/// <summary>
	/// Checks every rule instead of stopping at the first failure, so all bad fields are marked at
	/// once, and returns false if any check failed. Text is trimmed, so a value of only spaces
	/// counts as empty. A variable name is required only when its check box is ticked.
	/// </summary>
	public bool ValidateContents()
	{
		bool retval = true;

		// Removes marks left by an earlier run; without this, a field the user has since corrected
		// would still show its error.
		m_errorProvider.Clear();

		if (m_srcControl.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_srcControl, StringDecoder.Decode("ᒯᓒᓕᓎᒉᓙᓊᓝᓑᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		// Example: with the path filled, Name ticked and its combo box blank, only this check
		// fails and the method returns false; unticking Name makes it return true.
		if (m_cbSetNameVariable.Checked && m_cmbNameVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbNameVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetExtensionVariable.Checked && m_cmbExtensionVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbExtensionVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetFileNameVariable.Checked && m_cmbFileNameVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbFileNameVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetFullPathVariable.Checked && m_cmbFullPathVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbFullPathVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetDirectoryVariable.Checked && m_cmbDirectoryVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDirectoryVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetSizeVariable.Checked && m_cmbSizeVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbSizeVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetCreatedVariable.Checked && m_cmbCreatedVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbCreatedVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetAccessedVariable.Checked && m_cmbAccessedVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbAccessedVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSetModifiedVariable.Checked && m_cmbModifiedVariable.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbModifiedVariable, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		return retval;
	}

	/// <summary>
	/// Writes each flag and its variable name even for unticked rows, so a name typed earlier stays
	/// stored while its row is switched off. Does no validation itself; ApplyChanges calls
	/// ValidateContents first.
	/// </summary>
	public void SaveTo(FileLoopStep client)
	{
		// Stored untrimmed, although validation trims it.
		client.SourcePath = m_srcControl.Text;
		client.SetNameVariable = m_cbSetNameVariable.Checked;
		client.NameVariable = m_cmbNameVariable.Text;
		client.SetExtensionVariable = m_cbSetExtensionVariable.Checked;
		client.ExtensionVariable = m_cmbExtensionVariable.Text;
		client.SetFileNameVariable = m_cbSetFileNameVariable.Checked;
		client.FileNameVariable = m_cmbFileNameVariable.Text;
		client.SetFullPathVariable = m_cbSetFullPathVariable.Checked;
		client.FullPathVariable = m_cmbFullPathVariable.Text;
		client.SetDirectoryVariable = m_cbSetDirectoryVariable.Checked;
		client.DirectoryVariable = m_cmbDirectoryVariable.Text;
		client.SetSizeVariable = m_cbSetSizeVariable.Checked;
		client.SizeVariable = m_cmbSizeVariable.Text;
		client.SetCreatedVariable = m_cbSetCreatedVariable.Checked;
		client.CreatedVariable = m_cmbCreatedVariable.Text;
		client.SetAccessedVariable = m_cbSetAccessedVariable.Checked;
		client.AccessedVariable = m_cmbAccessedVariable.Text;
		client.SetModifiedVariable = m_cbSetModifiedVariable.Checked;
		client.ModifiedVariable = m_cmbModifiedVariable.Text;
		// Runs after the path and all variable fields have been written.
		SaveOptionsTo(client);
	}

	/// <summary>
	/// Returns the validation result; when it is false the step is left untouched and the error
	/// marks stay visible.
	/// </summary>
	public bool ApplyChanges()
	{
		bool ret = ValidateContents();
		if (ret)
			this.SaveTo(m_editorClient);
		
		return ret;
	}

	/// <summary>
	/// Setting Checked raises CheckedChanged only when the value changes, and the handlers below
	/// then enable or disable the matching combo box. A box that stays unticked keeps its combo box
	/// disabled, as the designer created it.
	/// </summary>
	public void UpdateContents()
	{
		m_srcControl.Text = m_editorClient.SourcePath;
		m_cbSetNameVariable.Checked = m_editorClient.SetNameVariable;
		m_cmbNameVariable.Text = m_editorClient.NameVariable;
		m_cbSetExtensionVariable.Checked = m_editorClient.SetExtensionVariable;
		m_cmbExtensionVariable.Text = m_editorClient.ExtensionVariable;
		m_cbSetFileNameVariable.Checked = m_editorClient.SetFileNameVariable;
		m_cmbFileNameVariable.Text = m_editorClient.FileNameVariable;
		m_cbSetFullPathVariable.Checked = m_editorClient.SetFullPathVariable;
		m_cmbFullPathVariable.Text = m_editorClient.FullPathVariable;
		m_cbSetDirectoryVariable.Checked = m_editorClient.SetDirectoryVariable;
		m_cmbDirectoryVariable.Text = m_editorClient.DirectoryVariable;
		m_cbSetSizeVariable.Checked = m_editorClient.SetSizeVariable;
		m_cmbSizeVariable.Text = m_editorClient.SizeVariable;
		m_cbSetCreatedVariable.Checked = m_editorClient.SetCreatedVariable;
		m_cmbCreatedVariable.Text = m_editorClient.CreatedVariable;
		m_cbSetAccessedVariable.Checked = m_editorClient.SetAccessedVariable;
		m_cmbAccessedVariable.Text = m_editorClient.AccessedVariable;
		m_cbSetModifiedVariable.Checked = m_editorClient.SetModifiedVariable;
		m_cmbModifiedVariable.Text = m_editorClient.ModifiedVariable;
		UpdateOptions();
	}

	#endregion

	/// <summary>
	/// Each handler ties one combo box's Enabled state to its own check box, so a variable name can
	/// be entered only for a ticked row.
	/// </summary>
	private void OnNameVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbNameVariable.Enabled = m_cbSetNameVariable.Checked;
	}
	private void OnExtensionVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbExtensionVariable.Enabled = m_cbSetExtensionVariable.Checked;
	}
	private void OnFileNameVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbFileNameVariable.Enabled = m_cbSetFileNameVariable.Checked;
	}
	private void OnFullPathVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbFullPathVariable.Enabled = m_cbSetFullPathVariable.Checked;
	}
	private void OnDirectoryVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbDirectoryVariable.Enabled = m_cbSetDirectoryVariable.Checked;
	}
	/// <summary>
	/// The handlers are not in the order of the rows; each is wired to its checkbox by name, so the
	/// order here has no effect.
	/// </summary>
	private void OnCreatedVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbCreatedVariable.Enabled = m_cbSetCreatedVariable.Checked;
	}
	private void OnAccessedVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbAccessedVariable.Enabled = m_cbSetAccessedVariable.Checked;
	}
	private void OnModifiedVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbModifiedVariable.Enabled = m_cbSetModifiedVariable.Checked;
	}
	private void OnSizeVariableChecked(object sender, System.EventArgs e)
	{
		m_cmbSizeVariable.Enabled = m_cbSetSizeVariable.Checked;
	}
	/// <summary>
	/// Disposes the component container first, then lets the base class release the child controls;
	/// when called with disposing false, only the base call runs.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Designer
	//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
	//Sie kann mit dem Windows Form-Designer modifiziert werden.  
	//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
	private void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			this.m_cbSetSizeVariable = new System.Windows.Forms.CheckBox();
			this.m_cmbModifiedVariable = new System.Windows.Forms.ComboBox();
			this.m_cbSetModifiedVariable = new System.Windows.Forms.CheckBox();
			this.m_cmbAccessedVariable = new System.Windows.Forms.ComboBox();
			this.m_cmbCreatedVariable = new System.Windows.Forms.ComboBox();
			this.m_cbSetCreatedVariable = new System.Windows.Forms.CheckBox();
			this.m_cbSetAccessedVariable = new System.Windows.Forms.CheckBox();
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_labelSrc = new System.Windows.Forms.Label();
			this.m_cmbDirectoryVariable = new System.Windows.Forms.ComboBox();
			this.m_cbSetDirectoryVariable = new System.Windows.Forms.CheckBox();
			this.m_cmbFullPathVariable = new System.Windows.Forms.ComboBox();
			this.m_cbSetFullPathVariable = new System.Windows.Forms.CheckBox();
			this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_panelLeft = new System.Windows.Forms.Panel();
			this.m_cmbNameVariable = new System.Windows.Forms.ComboBox();
			this.m_cmbFileNameVariable = new System.Windows.Forms.ComboBox();
			this.m_cmbExtensionVariable = new System.Windows.Forms.ComboBox();
			this.m_cbSetFileNameVariable = new System.Windows.Forms.CheckBox();
			this.m_cbSetExtensionVariable = new System.Windows.Forms.CheckBox();
			this.m_cbSetNameVariable = new System.Windows.Forms.CheckBox();
			this.m_panelRight = new System.Windows.Forms.Panel();
			this.m_cmbSizeVariable = new System.Windows.Forms.ComboBox();
			this.m_groupBoxFiles = new System.Windows.Forms.GroupBox();
			this.m_srcControl = new InputTextBox();
			this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.m_tableLayoutPanel.SuspendLayout();
			this.m_panelLeft.SuspendLayout();
			this.m_panelRight.SuspendLayout();
			this.m_groupBoxFiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_cbSetSizeVariable
			// 
			this.m_cbSetSizeVariable.AutoSize = true;
			this.m_cbSetSizeVariable.Location = new System.Drawing.Point(4, 8);
			this.m_cbSetSizeVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetSizeVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓎᓗᓐᓝᓑᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetSizeVariable.Size = new System.Drawing.Size(109, 21);
			this.m_cbSetSizeVariable.TabIndex = 0;
			this.m_cbSetSizeVariable.Text = StringDecoder.Decode("ᒼᓒᓣᓎᒉᒑᓋᓢᓝᓎᓜᒒᒣ");
			this.m_cbSetSizeVariable.UseVisualStyleBackColor = true;
			this.m_cbSetSizeVariable.CheckedChanged += new System.EventHandler(this.OnSizeVariableChecked);
			// 
			// m_cmbModifiedVariable
			// 
			this.m_cmbModifiedVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbModifiedVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbModifiedVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbModifiedVariable.Enabled = false;
			this.m_cmbModifiedVariable.FormattingEnabled = true;
			this.m_cmbModifiedVariable.Location = new System.Drawing.Point(173, 107);
			this.m_cmbModifiedVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbModifiedVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᓀᓛᓒᓝᓎᒽᓒᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbModifiedVariable.Size = new System.Drawing.Size(102, 24);
			this.m_cmbModifiedVariable.TabIndex = 7;
			// 
			// m_cbSetModifiedVariable
			// 
			this.m_cbSetModifiedVariable.AutoSize = true;
			this.m_cbSetModifiedVariable.Location = new System.Drawing.Point(4, 108);
			this.m_cbSetModifiedVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetModifiedVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᓀᓛᓒᓝᓎᒽᓒᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetModifiedVariable.Size = new System.Drawing.Size(124, 21);
			this.m_cbSetModifiedVariable.TabIndex = 6;
			this.m_cbSetModifiedVariable.Text = StringDecoder.Decode("ᒵᓊᓜᓝᒉᓠᓛᓒᓝᓎᒉᓝᓒᓖᓎᒣ");
			this.m_cbSetModifiedVariable.UseVisualStyleBackColor = true;
			this.m_cbSetModifiedVariable.CheckedChanged += new System.EventHandler(this.OnModifiedVariableChecked);
			// 
			// m_cmbAccessedVariable
			// 
			this.m_cmbAccessedVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbAccessedVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbAccessedVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbAccessedVariable.Enabled = false;
			this.m_cmbAccessedVariable.FormattingEnabled = true;
			this.m_cmbAccessedVariable.Location = new System.Drawing.Point(173, 74);
			this.m_cmbAccessedVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbAccessedVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᒪᓌᓌᓎᓜᓜᒽᓒᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbAccessedVariable.Size = new System.Drawing.Size(102, 24);
			this.m_cmbAccessedVariable.TabIndex = 5;
			// 
			// m_cmbCreatedVariable
			// 
			this.m_cmbCreatedVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbCreatedVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbCreatedVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbCreatedVariable.Enabled = false;
			this.m_cmbCreatedVariable.FormattingEnabled = true;
			this.m_cmbCreatedVariable.Location = new System.Drawing.Point(173, 40);
			this.m_cmbCreatedVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbCreatedVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒬᓛᓎᓊᓝᓒᓘᓗᒽᓒᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbCreatedVariable.Size = new System.Drawing.Size(102, 24);
			this.m_cmbCreatedVariable.TabIndex = 3;
			// 
			// m_cbSetCreatedVariable
			// 
			this.m_cbSetCreatedVariable.AutoSize = true;
			this.m_cbSetCreatedVariable.Location = new System.Drawing.Point(4, 42);
			this.m_cbSetCreatedVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetCreatedVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒬᓛᓎᓊᓝᓒᓘᓗᒽᓒᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetCreatedVariable.Size = new System.Drawing.Size(117, 21);
			this.m_cbSetCreatedVariable.TabIndex = 2;
			this.m_cbSetCreatedVariable.Text = StringDecoder.Decode("ᒬᓛᓎᓊᓝᓒᓘᓗᒉᓝᓒᓖᓎᒣ");
			this.m_cbSetCreatedVariable.UseVisualStyleBackColor = true;
			this.m_cbSetCreatedVariable.CheckedChanged += new System.EventHandler(this.OnCreatedVariableChecked);
			// 
			// m_cbSetAccessedVariable
			// 
			this.m_cbSetAccessedVariable.AutoSize = true;
			this.m_cbSetAccessedVariable.Location = new System.Drawing.Point(4, 74);
			this.m_cbSetAccessedVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetAccessedVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᒪᓌᓌᓎᓜᓜᒽᓒᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetAccessedVariable.Size = new System.Drawing.Size(139, 21);
			this.m_cbSetAccessedVariable.TabIndex = 4;
			this.m_cbSetAccessedVariable.Text = StringDecoder.Decode("ᒵᓊᓜᓝᒉᓊᓌᓌᓎᓜᓜᒉᓝᓒᓖᓎᒣ");
			this.m_cbSetAccessedVariable.UseVisualStyleBackColor = true;
			this.m_cbSetAccessedVariable.CheckedChanged += new System.EventHandler(this.OnAccessedVariableChecked);
			// 
			// m_errorProvider
			// 
			this.m_errorProvider.ContainerControl = this;
			// 
			// m_labelSrc
			// 
			this.m_labelSrc.AutoSize = true;
			this.m_labelSrc.Location = new System.Drawing.Point(8, 6);
			this.m_labelSrc.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
			this.m_labelSrc.Size = new System.Drawing.Size(66, 17);
			this.m_labelSrc.TabIndex = 0;
			this.m_labelSrc.Text = StringDecoder.Decode("ᒯᓒᓕᓎᒉᓙᓊᓝᓑᒣ");
			// 
			// m_cmbDirectoryVariable
			// 
			this.m_cmbDirectoryVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDirectoryVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDirectoryVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDirectoryVariable.Enabled = false;
			this.m_cmbDirectoryVariable.FormattingEnabled = true;
			this.m_cmbDirectoryVariable.Location = new System.Drawing.Point(173, 74);
			this.m_cmbDirectoryVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDirectoryVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒯᓘᓕᓍᓎᓛᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDirectoryVariable.Size = new System.Drawing.Size(100, 24);
			this.m_cmbDirectoryVariable.TabIndex = 5;
			// 
			// m_cbSetDirectoryVariable
			// 
			this.m_cbSetDirectoryVariable.AutoSize = true;
			this.m_cbSetDirectoryVariable.Location = new System.Drawing.Point(4, 74);
			this.m_cbSetDirectoryVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetDirectoryVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒯᓘᓕᓍᓎᓛᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetDirectoryVariable.Size = new System.Drawing.Size(116, 21);
			this.m_cbSetDirectoryVariable.TabIndex = 4;
			this.m_cbSetDirectoryVariable.Text = StringDecoder.Decode("ᒹᓊᓛᓎᓗᓝᒉᓏᓘᓕᓍᓎᓛᒣ");
			this.m_cbSetDirectoryVariable.UseVisualStyleBackColor = true;
			this.m_cbSetDirectoryVariable.CheckedChanged += new System.EventHandler(this.OnDirectoryVariableChecked);
			// 
			// m_cmbFullPathVariable
			// 
			this.m_cmbFullPathVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbFullPathVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbFullPathVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbFullPathVariable.Enabled = false;
			this.m_cmbFullPathVariable.FormattingEnabled = true;
			this.m_cmbFullPathVariable.Location = new System.Drawing.Point(173, 6);
			this.m_cmbFullPathVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbFullPathVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒹᓊᓝᓑᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbFullPathVariable.Size = new System.Drawing.Size(100, 24);
			this.m_cmbFullPathVariable.TabIndex = 1;
			// 
			// m_cbSetFullPathVariable
			// 
			this.m_cbSetFullPathVariable.AutoSize = true;
			this.m_cbSetFullPathVariable.Location = new System.Drawing.Point(4, 8);
			this.m_cbSetFullPathVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetFullPathVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒹᓊᓝᓑᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetFullPathVariable.Size = new System.Drawing.Size(88, 21);
			this.m_cbSetFullPathVariable.TabIndex = 0;
			this.m_cbSetFullPathVariable.Text = StringDecoder.Decode("ᒯᓞᓕᓕᒉᓙᓊᓝᓑᒣ");
			this.m_cbSetFullPathVariable.UseVisualStyleBackColor = true;
			this.m_cbSetFullPathVariable.CheckedChanged += new System.EventHandler(this.OnFullPathVariableChecked);
			// 
			// m_tableLayoutPanel
			// 
			this.m_tableLayoutPanel.ColumnCount = 2;
			this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_tableLayoutPanel.Controls.Add(this.m_panelLeft, 0, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_panelRight, 1, 0);
			this.m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tableLayoutPanel.Location = new System.Drawing.Point(3, 17);
			this.m_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_tableLayoutPanel.Name = StringDecoder.Decode("ᓝᓊᓋᓕᓎᒵᓊᓢᓘᓞᓝᒹᓊᓗᓎᓕᒚ");
			this.m_tableLayoutPanel.RowCount = 1;
			this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 173F));
			this.m_tableLayoutPanel.Size = new System.Drawing.Size(581, 173);
			this.m_tableLayoutPanel.TabIndex = 0;
			// 
			// m_panelLeft
			// 
			this.m_panelLeft.Controls.Add(this.m_cmbNameVariable);
			this.m_panelLeft.Controls.Add(this.m_cmbDirectoryVariable);
			this.m_panelLeft.Controls.Add(this.m_cbSetDirectoryVariable);
			this.m_panelLeft.Controls.Add(this.m_cmbFullPathVariable);
			this.m_panelLeft.Controls.Add(this.m_cbSetFullPathVariable);
			this.m_panelLeft.Controls.Add(this.m_cmbFileNameVariable);
			this.m_panelLeft.Controls.Add(this.m_cmbExtensionVariable);
			this.m_panelLeft.Controls.Add(this.m_cbSetFileNameVariable);
			this.m_panelLeft.Controls.Add(this.m_cbSetExtensionVariable);
			this.m_panelLeft.Controls.Add(this.m_cbSetNameVariable);
			this.m_panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panelLeft.Location = new System.Drawing.Point(0, 0);
			this.m_panelLeft.Margin = new System.Windows.Forms.Padding(0);
			this.m_panelLeft.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒛ");
			this.m_panelLeft.Size = new System.Drawing.Size(290, 173);
			this.m_panelLeft.TabIndex = 0;
			// 
			// m_cmbNameVariable
			// 
			this.m_cmbNameVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbNameVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbNameVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbNameVariable.Enabled = false;
			this.m_cmbNameVariable.FormattingEnabled = true;
			this.m_cmbNameVariable.Location = new System.Drawing.Point(173, 107);
			this.m_cmbNameVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbNameVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbNameVariable.Size = new System.Drawing.Size(100, 24);
			this.m_cmbNameVariable.TabIndex = 7;
			// 
			// m_cmbFileNameVariable
			// 
			this.m_cmbFileNameVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbFileNameVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbFileNameVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbFileNameVariable.Enabled = false;
			this.m_cmbFileNameVariable.FormattingEnabled = true;
			this.m_cmbFileNameVariable.Location = new System.Drawing.Point(173, 40);
			this.m_cmbFileNameVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbFileNameVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒪᓗᓍᒮᓡᓝᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbFileNameVariable.Size = new System.Drawing.Size(100, 24);
			this.m_cmbFileNameVariable.TabIndex = 3;
			// 
			// m_cmbExtensionVariable
			// 
			this.m_cmbExtensionVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbExtensionVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbExtensionVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbExtensionVariable.Enabled = false;
			this.m_cmbExtensionVariable.FormattingEnabled = true;
			this.m_cmbExtensionVariable.Location = new System.Drawing.Point(173, 141);
			this.m_cmbExtensionVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbExtensionVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒮᓡᓝᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbExtensionVariable.Size = new System.Drawing.Size(100, 24);
			this.m_cmbExtensionVariable.TabIndex = 9;
			// 
			// m_cbSetFileNameVariable
			// 
			this.m_cbSetFileNameVariable.AutoSize = true;
			this.m_cbSetFileNameVariable.Location = new System.Drawing.Point(4, 42);
			this.m_cbSetFileNameVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetFileNameVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒪᓗᓍᒮᓡᓝᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetFileNameVariable.Size = new System.Drawing.Size(140, 21);
			this.m_cbSetFileNameVariable.TabIndex = 2;
			this.m_cbSetFileNameVariable.Text = StringDecoder.Decode("ᒷᓊᓖᓎᒏᒏᓎᓡᓝᓎᓗᓜᓒᓘᓗᒣ");
			this.m_cbSetFileNameVariable.UseVisualStyleBackColor = true;
			this.m_cbSetFileNameVariable.CheckedChanged += new System.EventHandler(this.OnFileNameVariableChecked);
			// 
			// m_cbSetExtensionVariable
			// 
			this.m_cbSetExtensionVariable.AutoSize = true;
			this.m_cbSetExtensionVariable.Location = new System.Drawing.Point(4, 142);
			this.m_cbSetExtensionVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetExtensionVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒮᓡᓝᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetExtensionVariable.Size = new System.Drawing.Size(95, 21);
			this.m_cbSetExtensionVariable.TabIndex = 8;
			this.m_cbSetExtensionVariable.Text = StringDecoder.Decode("ᒮᓡᓝᓎᓗᓜᓒᓘᓗᒣ");
			this.m_cbSetExtensionVariable.UseVisualStyleBackColor = true;
			this.m_cbSetExtensionVariable.CheckedChanged += new System.EventHandler(this.OnExtensionVariableChecked);
			// 
			// m_cbSetNameVariable
			// 
			this.m_cbSetNameVariable.AutoSize = true;
			this.m_cbSetNameVariable.Location = new System.Drawing.Point(4, 108);
			this.m_cbSetNameVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSetNameVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSetNameVariable.Size = new System.Drawing.Size(71, 21);
			this.m_cbSetNameVariable.TabIndex = 6;
			this.m_cbSetNameVariable.Text = StringDecoder.Decode("ᒷᓊᓖᓎᒣ");
			this.m_cbSetNameVariable.UseVisualStyleBackColor = true;
			this.m_cbSetNameVariable.CheckedChanged += new System.EventHandler(this.OnNameVariableChecked);
			// 
			// m_panelRight
			// 
			this.m_panelRight.Controls.Add(this.m_cmbSizeVariable);
			this.m_panelRight.Controls.Add(this.m_cbSetSizeVariable);
			this.m_panelRight.Controls.Add(this.m_cmbModifiedVariable);
			this.m_panelRight.Controls.Add(this.m_cbSetModifiedVariable);
			this.m_panelRight.Controls.Add(this.m_cmbAccessedVariable);
			this.m_panelRight.Controls.Add(this.m_cmbCreatedVariable);
			this.m_panelRight.Controls.Add(this.m_cbSetCreatedVariable);
			this.m_panelRight.Controls.Add(this.m_cbSetAccessedVariable);
			this.m_panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panelRight.Location = new System.Drawing.Point(290, 0);
			this.m_panelRight.Margin = new System.Windows.Forms.Padding(0);
			this.m_panelRight.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒜ");
			this.m_panelRight.Size = new System.Drawing.Size(291, 173);
			this.m_panelRight.TabIndex = 1;
			// 
			// m_cmbSizeVariable
			// 
			this.m_cmbSizeVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbSizeVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbSizeVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbSizeVariable.Enabled = false;
			this.m_cmbSizeVariable.FormattingEnabled = true;
			this.m_cmbSizeVariable.Location = new System.Drawing.Point(173, 6);
			this.m_cmbSizeVariable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbSizeVariable.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓎᓗᓐᓝᓑᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbSizeVariable.Size = new System.Drawing.Size(102, 24);
			this.m_cmbSizeVariable.TabIndex = 1;
			// 
			// m_groupBoxFiles
			// 
			this.m_groupBoxFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_groupBoxFiles.Controls.Add(this.m_tableLayoutPanel);
			this.m_groupBoxFiles.Location = new System.Drawing.Point(3, 69);
			this.m_groupBoxFiles.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_groupBoxFiles.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒚ");
			this.m_groupBoxFiles.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_groupBoxFiles.Size = new System.Drawing.Size(587, 192);
			this.m_groupBoxFiles.TabIndex = 2;
			this.m_groupBoxFiles.TabStop = false;
			this.m_groupBoxFiles.Text = StringDecoder.Decode("ᓀᓛᓒᓝᓎᒉᓏᓒᓕᓎᒉᓙᓛᓘᓙᓎᓛᓝᓒᓎᓜᒉᓝᓘᒉᓝᓑᓎᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜᒉᓋᓎᓕᓘᓠ");
			// 
			// m_srcControl
			// 
			this.m_srcControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_srcControl.AutoScroll = true;
			this.m_srcControl.AutoScrollMinSize = new System.Drawing.Size(0, 22);
			this.m_srcControl.Mode = InputTextBoxMode.OpenFile;
			this.m_srcControl.Filter = StringDecoder.Decode("ᒪᓕᓕᒉᒯᓒᓕᓎᓜᒉᒑᒓᒗᒓᒒᓥᒓᒗᒓ");
			this.m_srcControl.InitialDirectory = StringDecoder.Decode("");
			this.m_srcControl.BrowseEnabled = true;
			this.m_srcControl.Location = new System.Drawing.Point(9, 31);
			this.m_srcControl.Margin = new System.Windows.Forms.Padding(2);
			this.m_srcControl.MultiSelect = false;
			this.m_srcControl.Name = StringDecoder.Decode("ᓏᓒᓕᓎᓗᓊᓖᓎᒽᓎᓡᓝᒫᓘᓡ");
			this.m_srcControl.Size = new System.Drawing.Size(562, 29);
			this.m_srcControl.TabIndex = 1;
			// 
			// FileLoopEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_labelSrc);
			this.Controls.Add(this.m_srcControl);
			this.Controls.Add(this.m_groupBoxFiles);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = StringDecoder.Decode("ᒰᓎᓝᒯᓒᓕᓎᒹᓛᓘᓙᓎᓛᓝᓒᓎᓜᒬᓘᓗᓝᓛᓘᓕ");
			this.Size = new System.Drawing.Size(592, 267);
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.m_tableLayoutPanel.ResumeLayout(false);
			this.m_panelLeft.ResumeLayout(false);
			this.m_panelLeft.PerformLayout();
			this.m_panelRight.ResumeLayout(false);
			this.m_panelRight.PerformLayout();
			this.m_groupBoxFiles.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
	}

	#endregion
}
