/*
 * Edits a RunProgramStep through a path box that accepts variables, a check box stored as AddPath
 * and an optional result variable. The constructor copies the step into the controls and fills the
 * variable lists. ApplyChanges validates and writes all four values back into the step, while
 * GetStepTemplateClone writes them into a copy. A button starts an external program, using the
 * folder of the entered path as its working directory when that folder exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BriraVik.Step;

public partial class RunProgramStepEditor : UserControl, IStepEditControl
{
    private System.ComponentModel.IContainer components;
    private InputTextBox tbPath;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.ComboBox cbVarname;
    private System.Windows.Forms.CheckBox cbSaveResult;
    private System.Windows.Forms.CheckBox cbAddPath;
    private System.Windows.Forms.Button openEditorButton;
    private System.Windows.Forms.ToolTip toolTip;
    private readonly RunProgramStep step;

    //
    // Contructor
    //

    public RunProgramStepEditor(RunProgramStep step, IVariableContainer args)
    {
        InitializeComponent( );
        
        // Save stuff...
        this.step = step;
        // Loads the step before the combo box is filled; the CheckedChanged raised here enables
        // cbVarname when the step saves its result.
        this.UpdateContents( );

        // Fill Combobox
        foreach (string variablename in args.DefinedVariables.Keys)
        {
            // Each variable name is offered wrapped in the same marker string on both sides.
            cbVarname.Items.Add(StringDecoder.Decode("ᒍ") +
                variablename + StringDecoder.Decode("ᒍ"));
        }
        
        // Fill available macros
        this.tbPath.InitWithArgs(args.DefinedVariables);
    }


    public UserControl UserControl
    {
        get { return this; }            
    }
    

    //
    // Implementation of IStepEditControl.Step
    //
    public IStep Step
    {
        get
        {
            return step;
        }
    }
    

    //
    // Implementation of IStepEditControl.ValidateContents( )
    //
    public bool ValidateContents( )
    {
        bool success = true;
        
        // clear all previous error messages
        errorProvider.Clear( );

        // check the program path
        if (tbPath.Text.Trim( ).Length == 0)
        {
            // Only a blank path is rejected; existence is not checked here, and tbPath has
            // MustExist off.
            errorProvider.SetError(tbPath, StringDecoder.Decode("ᒯᓒᓕᓎᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            success = false;
        }

        // check variable name
        if (cbSaveResult.Checked && cbVarname.Text.Trim( ).Length == 0)
        {
            errorProvider.SetError(cbVarname, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            success = false;
        }
        return success;
    }
    

    //
    // Save all config values to the step object
    //
    public void SaveContents(RunProgramStep step)
    {
        step.Source = tbPath.Text;
        step.SaveResult = cbSaveResult.Checked;
        // Varname is kept even when SaveResult is false.
        step.Varname = cbVarname.Text;
        step.AddPath = cbAddPath.Checked;
    }
    

    //
    // Implementation of IStepEditControl.GetStepTemplateClone( ): the current control values written
    // into a copy, leaving the edited step as it is
    //
    public IStep GetStepTemplateClone( )
    {
        RunProgramStep clone = (RunProgramStep)step.Clone( );
        this.SaveContents(clone);
        return clone;
    }


    //
    // Implementation of IStepEditControl.ApplyChanges( )
    //
    public bool ApplyChanges( )
    {
        bool success = this.ValidateContents( );
        
        if (success)
        {
            this.SaveContents(step);
        }

        return success;
    }


    //
    // Implementation of IStepEditControl.UpdateContents( )
    //
    public void UpdateContents( )
    {
        tbPath.Text = step.Source;
        cbSaveResult.Checked = step.SaveResult;
        cbVarname.Text = step.Varname;
        cbAddPath.Checked = step.AddPath;
    }
    

    //
    // Trigger a state change when "save result" is checked/unchecked
    //
    private void Code_saveresult_CheckedChanged(object sender, EventArgs e)
    {
        cbVarname.Enabled = cbSaveResult.Checked;
    }

    private void openEditor_Click(object sender, EventArgs e)
    {
        Process process = new Process( );

        try
        {
            process.StartInfo.FileName = Path.GetDirectoryName(Application.ExecutablePath) + StringDecoder.Decode("ᓅᓒᓙᓢᒗᓎᓡᓎ");
            process.StartInfo.Verb = StringDecoder.Decode("ᓘᓙᓎᓗ");
            // The executable's folder is the default, and the directory part of tbPath replaces it
            // only when non-blank and existing. For C:\scripts\run.py the working directory
            // becomes C:\scripts if that folder exists, while a bare run.py gives an empty string
            // and the default stays.
            string workingDir = Path.GetDirectoryName(Application.ExecutablePath);
            string tmpPwd = null;
            try
            {
                // GetDirectoryName can throw, for instance on invalid path characters, and returns
                // null for a root such as C:\; the empty catch and the null check both leave the
                // default in place.
                tmpPwd = Path.GetDirectoryName(tbPath.Text);
            } catch { ;}
            if (tmpPwd != null)
            {
                tmpPwd = tmpPwd.Trim( );
                if (tmpPwd.Length > 0 && Directory.Exists(tmpPwd))
                {
                    workingDir = tmpPwd;
                }
            }
            process.StartInfo.WorkingDirectory = workingDir;
            process.Start( );
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓜᓝᓊᓛᓝᒉᓝᓑᓎᒉᒹᓢᓝᓑᓘᓗᒉᓌᓘᓗᓜᓘᓕᓎᒣᒉ") +
                            ex.Message, StringDecoder.Decode("ᒶᓊᓌᓛᓘᒉᒶᒭ"),
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        finally
        {
            // Only this Process object is released; the started program keeps running.
            process.Dispose( );
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose( );
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// tbPath opens a file dialog, accepts variables and may name a file that does not exist;
    /// cbVarname starts disabled until the save-result box is checked.
    /// </summary>
    private void InitializeComponent( )
    {
        this.components = new System.ComponentModel.Container( );
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunProgramStepEditor));
        this.label1 = new System.Windows.Forms.Label( );
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        this.cbSaveResult = new System.Windows.Forms.CheckBox( );
        this.cbVarname = new System.Windows.Forms.ComboBox( );
        this.cbAddPath = new System.Windows.Forms.CheckBox( );
        this.openEditorButton = new System.Windows.Forms.Button( );
        this.tbPath = new InputTextBox( );
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit( );
        this.SuspendLayout( );
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(4, 2);
        this.label1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
        this.label1.Size = new System.Drawing.Size(69, 17);
        this.label1.TabIndex = 0;
        this.label1.Text = StringDecoder.Decode("ᒯᓒᓕᓎᓗᓊᓖᓎᒣ");
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // cbSaveResult
        // 
        this.cbSaveResult.AutoSize = true;
        this.cbSaveResult.Location = new System.Drawing.Point(4, 93);
        this.cbSaveResult.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.cbSaveResult.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒚ");
        this.cbSaveResult.Size = new System.Drawing.Size(365, 21);
        this.cbSaveResult.TabIndex = 4;
        this.cbSaveResult.Text = StringDecoder.Decode("ᓀᓛᓒᓝᓎᒉᓝᓑᓎᒉᓘᓞᓝᓙᓞᓝᒉᓘᓏᒉᓝᓑᓎᒉᓜᓌᓛᓒᓙᓝᒉᓝᓘᒉᓝᓑᓎᒉᓏᓘᓕᓕᓘᓠᓒᓗᓐᒉᓟᓊᓛᓒᓊᓋᓕᓎᒣ");
        this.cbSaveResult.UseVisualStyleBackColor = true;
        this.cbSaveResult.CheckedChanged += new System.EventHandler(this.Code_saveresult_CheckedChanged);
        // 
        // cbVarname
        // 
        this.cbVarname.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.cbVarname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbVarname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbVarname.Enabled = false;
        this.cbVarname.FormattingEnabled = true;
        this.cbVarname.Location = new System.Drawing.Point(4, 122);
        this.cbVarname.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.cbVarname.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒚ");
        this.cbVarname.Size = new System.Drawing.Size(427, 24);
        this.cbVarname.TabIndex = 5;
        // 
        // cbAddPath
        // 
        this.cbAddPath.AutoSize = true;
        this.cbAddPath.Location = new System.Drawing.Point(4, 63);
        this.cbAddPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.cbAddPath.Name = StringDecoder.Decode("ᓊᓍᓍᒹᓊᓝᓑᒬᓑᓎᓌᓔᒫᓘᓡ");
        this.cbAddPath.Size = new System.Drawing.Size(419, 21);
        this.cbAddPath.TabIndex = 3;
        this.cbAddPath.Text = StringDecoder.Decode("ᒪᓍᓍᒉᓜᓌᓛᓒᓙᓝᒉᓙᓊᓝᓑᒉᓝᓘᒉᓜᓢᓜᒗᓙᓊᓝᓑᒉᓘᓏᒉᓖᓊᓌᓛᓘᒐᓜᒉᒹᓢᓝᓑᓘᓗᒉᓎᓗᓐᓒᓗᓎᒉᓒᓗᓜᓝᓊᓗᓌᓎ");
        this.cbAddPath.UseVisualStyleBackColor = true;
        // 
        // openEditorButton
        // 
        this.openEditorButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.openEditorButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓌᓘᓗᓜᓘᓕᓎᒫᓞᓝᓝᓘᓗᒗᒲᓖᓊᓐᓎ"))));
        this.openEditorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.openEditorButton.Location = new System.Drawing.Point(4, 157);
        this.openEditorButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.openEditorButton.Name = StringDecoder.Decode("ᓌᓘᓗᓜᓘᓕᓎᒫᓞᓝᓝᓘᓗ");
        this.openEditorButton.Size = new System.Drawing.Size(427, 30);
        this.openEditorButton.TabIndex = 6;
        this.openEditorButton.Text = StringDecoder.Decode("ᒸᓙᓎᓗᒉᒏᒹᓢᓝᓑᓘᓗᒉᒬᓘᓗᓜᓘᓕᓎᒉᓒᓗᒉᓝᓑᓎᒉᒼᓌᓛᓒᓙᓝᒉᒹᓊᓝᓑ");
        this.openEditorButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.openEditorButton.UseVisualStyleBackColor = true;
        this.openEditorButton.Click += new System.EventHandler(this.openEditor_Click);
        // 
        // tbPath
        // 
        this.tbPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.tbPath.AutoScroll = true;
        this.tbPath.AutoScrollMinSize = new System.Drawing.Size(0, 22);
        this.tbPath.Mode = InputTextBoxMode.OpenFile;
        this.tbPath.Filter = StringDecoder.Decode("ᒹᓢᓝᓑᓘᓗᒉᓏᓒᓕᓎᓜᒉᒑᒓᒗᓙᓢᒒᓥᒓᒗᓙᓢᓥᒪᓕᓕᒉᓏᓒᓕᓎᓜᒉᒑᒓᒗᒓᒒᓥᒓᒗᒓ");
        this.tbPath.InitialDirectory = "";
        this.tbPath.EnableVariables = true;
        this.tbPath.Location = new System.Drawing.Point(4, 25);
        this.tbPath.Margin = new System.Windows.Forms.Padding(2);
        this.tbPath.MustExist = false;
        this.tbPath.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒚ");
        this.tbPath.Size = new System.Drawing.Size(427, 29);
        this.tbPath.TabIndex = 1;
        // 
        // RunProgramStepEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.Controls.Add(this.openEditorButton);
        this.Controls.Add(this.cbAddPath);
        this.Controls.Add(this.cbVarname);
        this.Controls.Add(this.cbSaveResult);
        this.Controls.Add(this.tbPath);
        this.Controls.Add(this.label1);
        this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.Name = StringDecoder.Decode("ᒻᓞᓗᒹᓢᓝᓑᓘᓗᒼᓌᓛᓒᓙᓝᒯᓒᓕᓎᒬᓘᓗᓝᓛᓘᓕ");
        this.Size = new System.Drawing.Size(450, 194);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit( );
        this.ResumeLayout(false);
        this.PerformLayout( );
    }
}
