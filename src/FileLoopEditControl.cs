using System;
using System.Windows.Forms;

public partial class FileLoopEditControl : System.Windows.Forms.UserControl, IStepEditControl
{

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.CheckBox m_cbSet6;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet9;
	private System.Windows.Forms.CheckBox m_cbSet9;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet8;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet7;
	private System.Windows.Forms.CheckBox m_cbSet7;
	private System.Windows.Forms.CheckBox m_cbSet8;
	private System.Windows.Forms.ErrorProvider m_errorProvider;
	private System.Windows.Forms.Label m_labelSrc;
	private System.Windows.Forms.GroupBox m_groupBoxFiles;
	private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
	private System.Windows.Forms.Panel m_panelLeft;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet1;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet5;
	private System.Windows.Forms.CheckBox m_cbSet5;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet4;
	private System.Windows.Forms.CheckBox m_cbSet4;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet3;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet2;
	private System.Windows.Forms.CheckBox m_cbSet3;
	private System.Windows.Forms.CheckBox m_cbSet2;
	private System.Windows.Forms.CheckBox m_cbSet1;
	private System.Windows.Forms.Panel m_panelRight;
	private System.Windows.Forms.ComboBox m_cmbDestinationFolderSet6;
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
	/// Every check runs even after a failure, so all faulty fields get an error icon at once
	/// instead of only the first.
	/// </summary>
	public bool ValidateContents()
	{
		bool retval = true;

		// Clearing first removes icons left from an earlier run; without it a corrected field
		// would keep showing its old error.
		m_errorProvider.Clear();

		// Trim makes a path of only spaces count as empty.
		if (m_srcControl.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_srcControl, StringDecoder.Decode("ᒯᓒᓕᓎᒉᓙᓊᓝᓑᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		// An unchecked criterion is never checked for a value, so its box may stay empty or hold
		// leftover text.
		if (m_cbSet1.Checked && m_cmbDestinationFolderSet1.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet1, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet2.Checked && m_cmbDestinationFolderSet2.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet2, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet3.Checked && m_cmbDestinationFolderSet3.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet3, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet4.Checked && m_cmbDestinationFolderSet4.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet4, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet5.Checked && m_cmbDestinationFolderSet5.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet5, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet6.Checked && m_cmbDestinationFolderSet6.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet6, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet7.Checked && m_cmbDestinationFolderSet7.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet7, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet8.Checked && m_cmbDestinationFolderSet8.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet8, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		if (m_cbSet9.Checked && m_cmbDestinationFolderSet9.Text.Trim().Length == 0){
			m_errorProvider.SetError(m_cmbDestinationFolderSet9, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ"));
			retval = false;
		}
		return retval;
	}

	/// <summary>
	/// Writes every flag and every value, even for unchecked criteria, so the stored text survives
	/// switching a criterion off and on.
	/// </summary>
	public void SaveTo(FileLoopStep client)
	{
		// The source path is passed as entered, untrimmed; only the check above uses the trimmed
		// form.
		client.SourcePath = m_srcControl.Text;
		client.SetNameVariable = m_cbSet1.Checked;
		client.NameVariable = m_cmbDestinationFolderSet1.Text;
		client.SetExtensionVariable = m_cbSet2.Checked;
		client.ExtensionVariable = m_cmbDestinationFolderSet2.Text;
		client.SetFileNameVariable = m_cbSet3.Checked;
		client.FileNameVariable = m_cmbDestinationFolderSet3.Text;
		client.SetFullPathVariable = m_cbSet4.Checked;
		client.FullPathVariable = m_cmbDestinationFolderSet4.Text;
		client.SetDirectoryVariable = m_cbSet5.Checked;
		client.DirectoryVariable = m_cmbDestinationFolderSet5.Text;
		client.SetSizeVariable = m_cbSet6.Checked;
		client.SizeVariable = m_cmbDestinationFolderSet6.Text;
		client.SetCreatedVariable = m_cbSet7.Checked;
		client.CreatedVariable = m_cmbDestinationFolderSet7.Text;
		client.SetAccessedVariable = m_cbSet8.Checked;
		client.AccessedVariable = m_cmbDestinationFolderSet8.Text;
		client.SetModifiedVariable = m_cbSet9.Checked;
		client.ModifiedVariable = m_cmbDestinationFolderSet9.Text;
		SaveOptionsTo(client);
	}

	/// <summary>
	/// Saves only when validation passes; on failure the client is left unchanged and the error
	/// icons show the cause.
	/// </summary>
	public bool ApplyChanges()
	{
		bool ret = ValidateContents();
		if (ret)
			this.SaveTo(m_editorClient);
		
		return ret;
	}

	/// <summary>
	/// Loads the stored state back into the controls. Setting Checked raises CheckedChanged, which
	/// enables or disables the matching box.
	/// </summary>
	public void UpdateContents()
	{
		// If the stored check state equals the current one, CheckedChanged does not fire and the
		// box keeps its present Enabled state.
		m_srcControl.Text = m_editorClient.SourcePath;
		m_cbSet1.Checked = m_editorClient.SetNameVariable;
		m_cmbDestinationFolderSet1.Text = m_editorClient.NameVariable;
		m_cbSet2.Checked = m_editorClient.SetExtensionVariable;
		m_cmbDestinationFolderSet2.Text = m_editorClient.ExtensionVariable;
		m_cbSet3.Checked = m_editorClient.SetFileNameVariable;
		m_cmbDestinationFolderSet3.Text = m_editorClient.FileNameVariable;
		m_cbSet4.Checked = m_editorClient.SetFullPathVariable;
		m_cmbDestinationFolderSet4.Text = m_editorClient.FullPathVariable;
		m_cbSet5.Checked = m_editorClient.SetDirectoryVariable;
		m_cmbDestinationFolderSet5.Text = m_editorClient.DirectoryVariable;
		m_cbSet6.Checked = m_editorClient.SetSizeVariable;
		m_cmbDestinationFolderSet6.Text = m_editorClient.SizeVariable;
		m_cbSet7.Checked = m_editorClient.SetCreatedVariable;
		m_cmbDestinationFolderSet7.Text = m_editorClient.CreatedVariable;
		m_cbSet8.Checked = m_editorClient.SetAccessedVariable;
		m_cmbDestinationFolderSet8.Text = m_editorClient.AccessedVariable;
		m_cbSet9.Checked = m_editorClient.SetModifiedVariable;
		m_cmbDestinationFolderSet9.Text = m_editorClient.ModifiedVariable;
		UpdateOptions();
	}

	#endregion

	/// <summary>
	/// Each value box is usable only while its checkbox is checked; the designer starts all of them
	/// disabled to match the unchecked default.
	/// </summary>
	private void OnOverrideChecked1(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet1.Enabled = m_cbSet1.Checked;
	}
	private void OnOverrideChecked2(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet2.Enabled = m_cbSet2.Checked;
	}
	private void OnOverrideChecked3(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet3.Enabled = m_cbSet3.Checked;
	}
	private void OnOverrideChecked4(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet4.Enabled = m_cbSet4.Checked;
	}
	private void OnOverrideChecked5(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet5.Enabled = m_cbSet5.Checked;
	}
	/// <summary>
	/// The handlers are not in numeric order; each is wired to its checkbox by name, so the order
	/// here has no effect.
	/// </summary>
	private void OnOverrideChecked7(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet7.Enabled = m_cbSet7.Checked;
	}
	private void OnOverrideChecked8(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet8.Enabled = m_cbSet8.Checked;
	}
	private void OnOverrideChecked9(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet9.Enabled = m_cbSet9.Checked;
	}
	private void OnOverrideChecked6(object sender, System.EventArgs e)
	{
		m_cmbDestinationFolderSet6.Enabled = m_cbSet6.Checked;
	}
	/// <summary>
	/// The error provider and tooltip were created with the components container, so disposing it
	/// releases them as well.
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
			this.m_cbSet6 = new System.Windows.Forms.CheckBox();
			this.m_cmbDestinationFolderSet9 = new System.Windows.Forms.ComboBox();
			this.m_cbSet9 = new System.Windows.Forms.CheckBox();
			this.m_cmbDestinationFolderSet8 = new System.Windows.Forms.ComboBox();
			this.m_cmbDestinationFolderSet7 = new System.Windows.Forms.ComboBox();
			this.m_cbSet7 = new System.Windows.Forms.CheckBox();
			this.m_cbSet8 = new System.Windows.Forms.CheckBox();
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_labelSrc = new System.Windows.Forms.Label();
			this.m_cmbDestinationFolderSet5 = new System.Windows.Forms.ComboBox();
			this.m_cbSet5 = new System.Windows.Forms.CheckBox();
			this.m_cmbDestinationFolderSet4 = new System.Windows.Forms.ComboBox();
			this.m_cbSet4 = new System.Windows.Forms.CheckBox();
			this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_panelLeft = new System.Windows.Forms.Panel();
			this.m_cmbDestinationFolderSet1 = new System.Windows.Forms.ComboBox();
			this.m_cmbDestinationFolderSet3 = new System.Windows.Forms.ComboBox();
			this.m_cmbDestinationFolderSet2 = new System.Windows.Forms.ComboBox();
			this.m_cbSet3 = new System.Windows.Forms.CheckBox();
			this.m_cbSet2 = new System.Windows.Forms.CheckBox();
			this.m_cbSet1 = new System.Windows.Forms.CheckBox();
			this.m_panelRight = new System.Windows.Forms.Panel();
			this.m_cmbDestinationFolderSet6 = new System.Windows.Forms.ComboBox();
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
			// m_cbSet6
			// 
			this.m_cbSet6.AutoSize = true;
			this.m_cbSet6.Location = new System.Drawing.Point(4, 8);
			this.m_cbSet6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet6.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓎᓗᓐᓝᓑᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet6.Size = new System.Drawing.Size(109, 21);
			this.m_cbSet6.TabIndex = 0;
			this.m_cbSet6.Text = StringDecoder.Decode("ᒼᓒᓣᓎᒉᒑᓋᓢᓝᓎᓜᒒᒣ");
			this.m_cbSet6.UseVisualStyleBackColor = true;
			this.m_cbSet6.CheckedChanged += new System.EventHandler(this.OnOverrideChecked6);
			// 
			// m_cmbDestinationFolderSet9
			// 
			this.m_cmbDestinationFolderSet9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet9.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet9.Enabled = false;
			this.m_cmbDestinationFolderSet9.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet9.Location = new System.Drawing.Point(173, 107);
			this.m_cmbDestinationFolderSet9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet9.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᓀᓛᓒᓝᓎᒽᓒᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet9.Size = new System.Drawing.Size(102, 24);
			this.m_cmbDestinationFolderSet9.TabIndex = 7;
			// 
			// m_cbSet9
			// 
			this.m_cbSet9.AutoSize = true;
			this.m_cbSet9.Location = new System.Drawing.Point(4, 108);
			this.m_cbSet9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet9.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᓀᓛᓒᓝᓎᒽᓒᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet9.Size = new System.Drawing.Size(124, 21);
			this.m_cbSet9.TabIndex = 6;
			this.m_cbSet9.Text = StringDecoder.Decode("ᒵᓊᓜᓝᒉᓠᓛᓒᓝᓎᒉᓝᓒᓖᓎᒣ");
			this.m_cbSet9.UseVisualStyleBackColor = true;
			this.m_cbSet9.CheckedChanged += new System.EventHandler(this.OnOverrideChecked9);
			// 
			// m_cmbDestinationFolderSet8
			// 
			this.m_cmbDestinationFolderSet8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet8.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet8.Enabled = false;
			this.m_cmbDestinationFolderSet8.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet8.Location = new System.Drawing.Point(173, 74);
			this.m_cmbDestinationFolderSet8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet8.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᒪᓌᓌᓎᓜᓜᒽᓒᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet8.Size = new System.Drawing.Size(102, 24);
			this.m_cmbDestinationFolderSet8.TabIndex = 5;
			// 
			// m_cmbDestinationFolderSet7
			// 
			this.m_cmbDestinationFolderSet7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet7.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet7.Enabled = false;
			this.m_cmbDestinationFolderSet7.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet7.Location = new System.Drawing.Point(173, 40);
			this.m_cmbDestinationFolderSet7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet7.Name = StringDecoder.Decode("ᓐᓎᓝᒬᓛᓎᓊᓝᓒᓘᓗᒽᓒᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet7.Size = new System.Drawing.Size(102, 24);
			this.m_cmbDestinationFolderSet7.TabIndex = 3;
			// 
			// m_cbSet7
			// 
			this.m_cbSet7.AutoSize = true;
			this.m_cbSet7.Location = new System.Drawing.Point(4, 42);
			this.m_cbSet7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet7.Name = StringDecoder.Decode("ᓐᓎᓝᒬᓛᓎᓊᓝᓒᓘᓗᒽᓒᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet7.Size = new System.Drawing.Size(117, 21);
			this.m_cbSet7.TabIndex = 2;
			this.m_cbSet7.Text = StringDecoder.Decode("ᒬᓛᓎᓊᓝᓒᓘᓗᒉᓝᓒᓖᓎᒣ");
			this.m_cbSet7.UseVisualStyleBackColor = true;
			this.m_cbSet7.CheckedChanged += new System.EventHandler(this.OnOverrideChecked7);
			// 
			// m_cbSet8
			// 
			this.m_cbSet8.AutoSize = true;
			this.m_cbSet8.Location = new System.Drawing.Point(4, 74);
			this.m_cbSet8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet8.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓊᓜᓝᒪᓌᓌᓎᓜᓜᒽᓒᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet8.Size = new System.Drawing.Size(139, 21);
			this.m_cbSet8.TabIndex = 4;
			this.m_cbSet8.Text = StringDecoder.Decode("ᒵᓊᓜᓝᒉᓊᓌᓌᓎᓜᓜᒉᓝᓒᓖᓎᒣ");
			this.m_cbSet8.UseVisualStyleBackColor = true;
			this.m_cbSet8.CheckedChanged += new System.EventHandler(this.OnOverrideChecked8);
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
			// m_cmbDestinationFolderSet5
			// 
			this.m_cmbDestinationFolderSet5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet5.Enabled = false;
			this.m_cmbDestinationFolderSet5.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet5.Location = new System.Drawing.Point(173, 74);
			this.m_cmbDestinationFolderSet5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet5.Name = StringDecoder.Decode("ᓐᓎᓝᒯᓘᓕᓍᓎᓛᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet5.Size = new System.Drawing.Size(100, 24);
			this.m_cmbDestinationFolderSet5.TabIndex = 5;
			// 
			// m_cbSet5
			// 
			this.m_cbSet5.AutoSize = true;
			this.m_cbSet5.Location = new System.Drawing.Point(4, 74);
			this.m_cbSet5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet5.Name = StringDecoder.Decode("ᓐᓎᓝᒯᓘᓕᓍᓎᓛᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet5.Size = new System.Drawing.Size(116, 21);
			this.m_cbSet5.TabIndex = 4;
			this.m_cbSet5.Text = StringDecoder.Decode("ᒹᓊᓛᓎᓗᓝᒉᓏᓘᓕᓍᓎᓛᒣ");
			this.m_cbSet5.UseVisualStyleBackColor = true;
			this.m_cbSet5.CheckedChanged += new System.EventHandler(this.OnOverrideChecked5);
			// 
			// m_cmbDestinationFolderSet4
			// 
			this.m_cmbDestinationFolderSet4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet4.Enabled = false;
			this.m_cmbDestinationFolderSet4.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet4.Location = new System.Drawing.Point(173, 6);
			this.m_cmbDestinationFolderSet4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet4.Name = StringDecoder.Decode("ᓐᓎᓝᒹᓊᓝᓑᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet4.Size = new System.Drawing.Size(100, 24);
			this.m_cmbDestinationFolderSet4.TabIndex = 1;
			// 
			// m_cbSet4
			// 
			this.m_cbSet4.AutoSize = true;
			this.m_cbSet4.Location = new System.Drawing.Point(4, 8);
			this.m_cbSet4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet4.Name = StringDecoder.Decode("ᓐᓎᓝᒹᓊᓝᓑᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet4.Size = new System.Drawing.Size(88, 21);
			this.m_cbSet4.TabIndex = 0;
			this.m_cbSet4.Text = StringDecoder.Decode("ᒯᓞᓕᓕᒉᓙᓊᓝᓑᒣ");
			this.m_cbSet4.UseVisualStyleBackColor = true;
			this.m_cbSet4.CheckedChanged += new System.EventHandler(this.OnOverrideChecked4);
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
			this.m_panelLeft.Controls.Add(this.m_cmbDestinationFolderSet1);
			this.m_panelLeft.Controls.Add(this.m_cmbDestinationFolderSet5);
			this.m_panelLeft.Controls.Add(this.m_cbSet5);
			this.m_panelLeft.Controls.Add(this.m_cmbDestinationFolderSet4);
			this.m_panelLeft.Controls.Add(this.m_cbSet4);
			this.m_panelLeft.Controls.Add(this.m_cmbDestinationFolderSet3);
			this.m_panelLeft.Controls.Add(this.m_cmbDestinationFolderSet2);
			this.m_panelLeft.Controls.Add(this.m_cbSet3);
			this.m_panelLeft.Controls.Add(this.m_cbSet2);
			this.m_panelLeft.Controls.Add(this.m_cbSet1);
			this.m_panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panelLeft.Location = new System.Drawing.Point(0, 0);
			this.m_panelLeft.Margin = new System.Windows.Forms.Padding(0);
			this.m_panelLeft.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒛ");
			this.m_panelLeft.Size = new System.Drawing.Size(290, 173);
			this.m_panelLeft.TabIndex = 0;
			// 
			// m_cmbDestinationFolderSet1
			// 
			this.m_cmbDestinationFolderSet1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet1.Enabled = false;
			this.m_cmbDestinationFolderSet1.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet1.Location = new System.Drawing.Point(173, 107);
			this.m_cmbDestinationFolderSet1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet1.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet1.Size = new System.Drawing.Size(100, 24);
			this.m_cmbDestinationFolderSet1.TabIndex = 7;
			// 
			// m_cmbDestinationFolderSet3
			// 
			this.m_cmbDestinationFolderSet3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet3.Enabled = false;
			this.m_cmbDestinationFolderSet3.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet3.Location = new System.Drawing.Point(173, 40);
			this.m_cmbDestinationFolderSet3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet3.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒪᓗᓍᒮᓡᓝᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet3.Size = new System.Drawing.Size(100, 24);
			this.m_cmbDestinationFolderSet3.TabIndex = 3;
			// 
			// m_cmbDestinationFolderSet2
			// 
			this.m_cmbDestinationFolderSet2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet2.Enabled = false;
			this.m_cmbDestinationFolderSet2.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet2.Location = new System.Drawing.Point(173, 141);
			this.m_cmbDestinationFolderSet2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet2.Name = StringDecoder.Decode("ᓐᓎᓝᒮᓡᓝᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet2.Size = new System.Drawing.Size(100, 24);
			this.m_cmbDestinationFolderSet2.TabIndex = 9;
			// 
			// m_cbSet3
			// 
			this.m_cbSet3.AutoSize = true;
			this.m_cbSet3.Location = new System.Drawing.Point(4, 42);
			this.m_cbSet3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet3.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒪᓗᓍᒮᓡᓝᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet3.Size = new System.Drawing.Size(140, 21);
			this.m_cbSet3.TabIndex = 2;
			this.m_cbSet3.Text = StringDecoder.Decode("ᒷᓊᓖᓎᒏᒏᓎᓡᓝᓎᓗᓜᓒᓘᓗᒣ");
			this.m_cbSet3.UseVisualStyleBackColor = true;
			this.m_cbSet3.CheckedChanged += new System.EventHandler(this.OnOverrideChecked3);
			// 
			// m_cbSet2
			// 
			this.m_cbSet2.AutoSize = true;
			this.m_cbSet2.Location = new System.Drawing.Point(4, 142);
			this.m_cbSet2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet2.Name = StringDecoder.Decode("ᓐᓎᓝᒮᓡᓝᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet2.Size = new System.Drawing.Size(95, 21);
			this.m_cbSet2.TabIndex = 8;
			this.m_cbSet2.Text = StringDecoder.Decode("ᒮᓡᓝᓎᓗᓜᓒᓘᓗᒣ");
			this.m_cbSet2.UseVisualStyleBackColor = true;
			this.m_cbSet2.CheckedChanged += new System.EventHandler(this.OnOverrideChecked2);
			// 
			// m_cbSet1
			// 
			this.m_cbSet1.AutoSize = true;
			this.m_cbSet1.Location = new System.Drawing.Point(4, 108);
			this.m_cbSet1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cbSet1.Name = StringDecoder.Decode("ᓐᓎᓝᒷᓊᓖᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
			this.m_cbSet1.Size = new System.Drawing.Size(71, 21);
			this.m_cbSet1.TabIndex = 6;
			this.m_cbSet1.Text = StringDecoder.Decode("ᒷᓊᓖᓎᒣ");
			this.m_cbSet1.UseVisualStyleBackColor = true;
			this.m_cbSet1.CheckedChanged += new System.EventHandler(this.OnOverrideChecked1);
			// 
			// m_panelRight
			// 
			this.m_panelRight.Controls.Add(this.m_cmbDestinationFolderSet6);
			this.m_panelRight.Controls.Add(this.m_cbSet6);
			this.m_panelRight.Controls.Add(this.m_cmbDestinationFolderSet9);
			this.m_panelRight.Controls.Add(this.m_cbSet9);
			this.m_panelRight.Controls.Add(this.m_cmbDestinationFolderSet8);
			this.m_panelRight.Controls.Add(this.m_cmbDestinationFolderSet7);
			this.m_panelRight.Controls.Add(this.m_cbSet7);
			this.m_panelRight.Controls.Add(this.m_cbSet8);
			this.m_panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panelRight.Location = new System.Drawing.Point(290, 0);
			this.m_panelRight.Margin = new System.Windows.Forms.Padding(0);
			this.m_panelRight.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒜ");
			this.m_panelRight.Size = new System.Drawing.Size(291, 173);
			this.m_panelRight.TabIndex = 1;
			// 
			// m_cmbDestinationFolderSet6
			// 
			this.m_cmbDestinationFolderSet6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmbDestinationFolderSet6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_cmbDestinationFolderSet6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_cmbDestinationFolderSet6.Enabled = false;
			this.m_cmbDestinationFolderSet6.FormattingEnabled = true;
			this.m_cmbDestinationFolderSet6.Location = new System.Drawing.Point(173, 6);
			this.m_cmbDestinationFolderSet6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_cmbDestinationFolderSet6.Name = StringDecoder.Decode("ᓐᓎᓝᒵᓎᓗᓐᓝᓑᒬᓘᓖᓋᓘᒫᓘᓡ");
			this.m_cmbDestinationFolderSet6.Size = new System.Drawing.Size(102, 24);
			this.m_cmbDestinationFolderSet6.TabIndex = 1;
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
