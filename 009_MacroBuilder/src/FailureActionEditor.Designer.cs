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
}
