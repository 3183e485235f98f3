using System;
using System.Windows.Forms;
using BriraVik.Common;
using BriraVik.Step;

public partial class CommentEditControl : UserControl, IStepEditControl
{
    private System.ComponentModel.IContainer components;
    private ErrorProvider epValidation;
    private Label lblComment;
    private ToolTip toolTip;

    // Dispose members of container
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    // Initialize control
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();

        this.epValidation = new ErrorProvider(this.components);
        this.txtComment = new InputTextBox();
        this.lblComment = new System.Windows.Forms.Label();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
        this.SuspendLayout();

        // epValidation
        this.epValidation.ContainerControl = this;

        // txtComment
        this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.txtComment.AutoScroll = true;
        this.txtComment.AutoScrollMinSize = new System.Drawing.Size(0, 22);
        this.txtComment.Mode = InputTextBoxMode.Browse;
        this.txtComment.Filter =
            StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒶᒭᒉᒶᓊᓌᓛᓘᓜᒉᒑᒓᒗᓖᓖᓍᓖᓊᓌᓛᓘᒒᓥᒓᒗᓖᓖᓍᓖᓊᓌᓛᓘ");
        this.txtComment.Caption = StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒹᓊᓝᓑ");
        this.txtComment.Location = new System.Drawing.Point(6, 30);
        this.txtComment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.txtComment.Name = StringDecoder.Decode("ᓖᓊᓌᓛᓘᒹᓊᓝᓑᒽᓎᓡᓝᒫᓘᓡ");
        this.txtComment.Size = new System.Drawing.Size(286, 29);
        this.txtComment.TabIndex = 1;

        // lblComment
        this.lblComment.AutoSize = true;
        this.lblComment.Location = new System.Drawing.Point(6, 5);
        this.lblComment.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜ");
        this.lblComment.Size = new System.Drawing.Size(83, 17);
        this.lblComment.TabIndex = 0;
        this.lblComment.Text = StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᓙᓊᓝᓑᒣ");

        // CommentEditControl
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.Controls.Add(this.txtComment);
        this.Controls.Add(this.lblComment);
        this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.Name = StringDecoder.Decode("ᒻᓞᓗᒶᓊᓌᓛᓘᒬᓘᓗᓝᓛᓘᓕ");
        this.Size = new System.Drawing.Size(311, 71);
        ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="step">recorded step</param>
    /// <param name="args">parameters</param>
    public CommentEditControl(CommentStep step, IVariableContainer args) : base()
    {
        // Init GUI
        InitializeComponent();

        // Save members
        m_stepComment = step;

        // Update control contents
        UpdateContents();
    }

    #region IStepEditControl Members

    // Window user control
    public UserControl UserControl
    {
        get { return this; }
    }

    // Validate contents
    public bool ValidateContents()
    {
        // Marks from an earlier check are cleared before checking again, so a corrected field
        // loses its error.
        bool success = true;

        // Clear error messages        
        epValidation.Clear();

        // Validate contents
        if (txtComment.Text.Trim().Length == 0)
        {
            epValidation.SetError(
                txtComment, StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᓏᓒᓕᓎᒉᓙᓊᓝᓑᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ")
            );

            success = false;
        }

        return success;
    }

    // Create / modify corresponding step with changes from contents
    public void SaveToStep(CommentStep step)
    {
        // Text is stored as typed; only the emptiness check trims it.
        step.Comment = txtComment.Text;
    }

    // Apply changes to corresponding step (if valid)
    public Boolean ApplyChanges()
    {
        // The step is written only when validation passes, so invalid text leaves it unchanged.
        Boolean success = ValidateContents();

        // Apply default changes to corresponding step
        if (success)
        {
            SaveToStep(m_stepComment);
        }

        return success;
    }

    // Update contents of contro with step data
    public void UpdateContents()
    {
        // Reads m_stepComment, so the constructor assigns it before calling this.
        txtComment.Text = m_stepComment.Comment;
    }

    #endregion
}
