partial class FailureActionEditor
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox _grpFailureAction;
    private System.Windows.Forms.Panel _pnlPlaceholder;
    private System.Windows.Forms.ComboBox _ddlFailureAction;
    private System.Windows.Forms.Panel _pnlGotoStep;
    private System.Windows.Forms.ErrorProvider _errorProvider;
    private System.Windows.Forms.TableLayoutPanel _panelSetVarValue;
    private System.Windows.Forms.Panel _pnlVarName;
    private System.Windows.Forms.ComboBox _ddlVarName;
    private System.Windows.Forms.Panel _pnlVarValue;
    private VariableComboBox _txtOnFailureValue;
    private VariableComboBox _ctlGoStepName;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this._grpFailureAction = new System.Windows.Forms.GroupBox();
        this._pnlPlaceholder = new System.Windows.Forms.Panel();
        this._pnlGotoStep = new System.Windows.Forms.Panel();
        this._ctlGoStepName = new VariableComboBox();
        this._panelSetVarValue = new System.Windows.Forms.TableLayoutPanel();
        this._pnlVarName = new System.Windows.Forms.Panel();
        this._ddlVarName = new System.Windows.Forms.ComboBox();
        this._pnlVarValue = new System.Windows.Forms.Panel();
        this._txtOnFailureValue = new VariableComboBox();
        this._ddlFailureAction = new System.Windows.Forms.ComboBox();
        this._grpFailureAction.SuspendLayout();
        this._pnlPlaceholder.SuspendLayout();
        this._pnlGotoStep.SuspendLayout();
        this._panelSetVarValue.SuspendLayout();
        this._pnlVarName.SuspendLayout();
        this._pnlVarValue.SuspendLayout();
        this.SuspendLayout();
        // 
        // _grpFailureAction
        // 
        this._grpFailureAction.Controls.Add(this._pnlPlaceholder);
        this._grpFailureAction.Controls.Add(this._ddlFailureAction);
        this._grpFailureAction.Dock = System.Windows.Forms.DockStyle.Fill;
        this._grpFailureAction.Name = "_grpFailureAction";
        this._grpFailureAction.TabIndex = 0;
        this._grpFailureAction.TabStop = false;
        this._grpFailureAction.Text = "When the step fails";
        // 
        // _pnlPlaceholder
        // 
        this._pnlPlaceholder.Controls.Add(this._pnlGotoStep);
        this._pnlPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pnlPlaceholder.Name = "_pnlPlaceholder";
        this._pnlPlaceholder.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this._pnlPlaceholder.TabIndex = 1;
        // 
        // _pnlGotoStep
        // 
        this._pnlGotoStep.Controls.Add(this._panelSetVarValue);
        this._pnlGotoStep.Controls.Add(this._ctlGoStepName);
        this._pnlGotoStep.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pnlGotoStep.Name = "_pnlGotoStep";
        this._pnlGotoStep.TabIndex = 0;
        // 
        // _ctlGoStepName
        // 
        this._ctlGoStepName.Dock = System.Windows.Forms.DockStyle.Top;
        this._ctlGoStepName.Name = "_ctlGoStepName";
        this._ctlGoStepName.TabIndex = 0;
        // 
        // _panelSetVarValue
        // 
        this._panelSetVarValue.ColumnCount = 2;
        this._panelSetVarValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this._panelSetVarValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this._panelSetVarValue.Controls.Add(this._pnlVarName, 0, 0);
        this._panelSetVarValue.Controls.Add(this._pnlVarValue, 1, 0);
        this._panelSetVarValue.Dock = System.Windows.Forms.DockStyle.Fill;
        this._panelSetVarValue.Name = "_panelSetVarValue";
        this._panelSetVarValue.RowCount = 1;
        this._panelSetVarValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._panelSetVarValue.TabIndex = 1;
        this._panelSetVarValue.Visible = false;
        // 
        // _pnlVarName
        // 
        this._pnlVarName.Controls.Add(this._ddlVarName);
        this._pnlVarName.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pnlVarName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        this._pnlVarName.Name = "_pnlVarName";
        this._pnlVarName.TabIndex = 0;
        // 
        // _ddlVarName
        // 
        this._ddlVarName.Dock = System.Windows.Forms.DockStyle.Top;
        this._ddlVarName.Name = "_ddlVarName";
        this._ddlVarName.TabIndex = 0;
        // 
        // _pnlVarValue
        // 
        this._pnlVarValue.Controls.Add(this._txtOnFailureValue);
        this._pnlVarValue.Dock = System.Windows.Forms.DockStyle.Fill;
        this._pnlVarValue.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this._pnlVarValue.Name = "_pnlVarValue";
        this._pnlVarValue.TabIndex = 1;
        // 
        // _txtOnFailureValue
        // 
        this._txtOnFailureValue.Dock = System.Windows.Forms.DockStyle.Top;
        this._txtOnFailureValue.Name = "_txtOnFailureValue";
        this._txtOnFailureValue.TabIndex = 0;
        // 
        // _ddlFailureAction
        // 
        this._ddlFailureAction.Dock = System.Windows.Forms.DockStyle.Top;
        this._ddlFailureAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this._ddlFailureAction.Items.AddRange(new object[] {
            "End the macro",
            "Go to step",
            "Set variable"});
        this._ddlFailureAction.Name = "_ddlFailureAction";
        this._ddlFailureAction.TabIndex = 0;
        this._ddlFailureAction.SelectedIndexChanged += new System.EventHandler(this.OnFailureActionSelectedIndexChanged);
        // 
        // FailureActionEditor
        // 
        this.Controls.Add(this._grpFailureAction);
        this.Name = "FailureActionEditor";
        this.Size = new System.Drawing.Size(392, 90);
        this._grpFailureAction.ResumeLayout(false);
        this._pnlPlaceholder.ResumeLayout(false);
        this._pnlGotoStep.ResumeLayout(false);
        this._panelSetVarValue.ResumeLayout(false);
        this._pnlVarName.ResumeLayout(false);
        this._pnlVarValue.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
