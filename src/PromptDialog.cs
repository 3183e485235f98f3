/*
 * Modal form holding two text values, exposed as FirstValue and SecondValue, which the caller can
 * set before showing it and read afterwards; the cancel button sets DialogResult to Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class PromptDialog : System.Windows.Forms.Form
{

	///<summary>
	///Required for control management
	///</summary>
	private IContainer components;

	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.ErrorProvider m_errorProvider;
	private System.Windows.Forms.Button m_cancel;
	private System.Windows.Forms.Button m_ok;

	public PromptDialog()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public string FirstValue {
		get { return m_txtSourceDir.Text; }
		set { m_txtSourceDir.Text = value; }
	}

	public string SecondValue {
		get { return m_txtTargetDir.Text; }
		set { m_txtTargetDir.Text = value; }
	}
	private void m_cancel_Click(object sender, System.EventArgs e)
	{
		// On a form shown with ShowDialog, setting DialogResult closes the form and hands this
		// value back to the caller.
		this.DialogResult = DialogResult.Cancel;
	}
}
