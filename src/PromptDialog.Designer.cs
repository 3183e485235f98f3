using System.Windows.Forms;

public partial class PromptDialog
{
	private InputTextBox m_txtSourceDir;
	private InputTextBox m_txtTargetDir;

	private void InitializeComponent()
	{
		label1 = new Label();
		m_txtSourceDir = new InputTextBox();
		label5 = new Label();
		m_txtTargetDir = new InputTextBox();
		m_ok = new Button();
		m_cancel = new Button();
		SuspendLayout();
		//
		// label1
		//
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(12, 12);
		label1.Name = "label1";
		label1.Text = "Source folder:";
		//
		// m_txtSourceDir
		//
		m_txtSourceDir.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		m_txtSourceDir.Location = new System.Drawing.Point(12, 32);
		m_txtSourceDir.Mode = InputTextBoxMode.Folder;
		m_txtSourceDir.Name = "m_txtSourceDir";
		m_txtSourceDir.Size = new System.Drawing.Size(440, 23);
		m_txtSourceDir.TabIndex = 1;
		//
		// label5
		//
		label5.AutoSize = true;
		label5.Location = new System.Drawing.Point(12, 66);
		label5.Name = "label5";
		label5.Text = "Target folder:";
		//
		// m_txtTargetDir
		//
		m_txtTargetDir.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		m_txtTargetDir.Location = new System.Drawing.Point(12, 86);
		m_txtTargetDir.Mode = InputTextBoxMode.Folder;
		m_txtTargetDir.Name = "m_txtTargetDir";
		m_txtTargetDir.Size = new System.Drawing.Size(440, 23);
		m_txtTargetDir.TabIndex = 3;
		//
		// m_ok
		//
		m_ok.DialogResult = DialogResult.OK;
		m_ok.Location = new System.Drawing.Point(296, 124);
		m_ok.Name = "m_ok";
		m_ok.Size = new System.Drawing.Size(75, 25);
		m_ok.TabIndex = 4;
		m_ok.Text = "OK";
		//
		// m_cancel
		//
		m_cancel.Location = new System.Drawing.Point(377, 124);
		m_cancel.Name = "m_cancel";
		m_cancel.Size = new System.Drawing.Size(75, 25);
		m_cancel.TabIndex = 5;
		m_cancel.Text = "Cancel";
		m_cancel.Click += new System.EventHandler(m_cancel_Click);
		//
		// PromptDialog
		//
		AcceptButton = m_ok;
		CancelButton = m_cancel;
		ClientSize = new System.Drawing.Size(464, 161);
		Controls.Add(label1);
		Controls.Add(m_txtSourceDir);
		Controls.Add(label5);
		Controls.Add(m_txtTargetDir);
		Controls.Add(m_ok);
		Controls.Add(m_cancel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "PromptDialog";
		StartPosition = FormStartPosition.CenterParent;
		Text = "Source and target folders";
		ResumeLayout(false);
		PerformLayout();
	}
}
