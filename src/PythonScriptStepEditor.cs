/*
 * Edits a PythonScriptStep through a syntax-highlighted script box, a save-result check box and a
 * combo box of variable names. The Load handler attaches the highlighter's parser and then copies
 * the step into the controls. After that, each text change reparses the whole script into RTF
 * while IsDirty is set. ApplyChanges validates the controls and writes them back into the step,
 * while GetStepTemplateClone writes them into a copy instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Wilco.Windows.SyntaxHighlighting;
using BriraVik.Step;

public partial class PythonScriptStepEditor : UserControl, IStepEditControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.ComboBox cbVarname;
    private System.Windows.Forms.CheckBox cbSaveResult;
    private System.Windows.Forms.Button openEditorButton;
    private ScriptTextBox tbCode;
    private readonly PythonScriptStep step;

    // SyntaxHighlighting profile used by RichTextbox
    private Wilco.SyntaxHighlighting.PythonHighlighter python;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose( );
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. cbVarname starts disabled and only the save-result check box enables
    /// it. tbCode starts with IsDirty set, so its first text change gets highlighted.
    /// </summary>
    private void InitializeComponent( )
    {
        this.components = new System.ComponentModel.Container( );
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PythonScriptStepEditor));
        this.label1 = new System.Windows.Forms.Label( );
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        this.cbVarname = new System.Windows.Forms.ComboBox( );
        this.cbSaveResult = new System.Windows.Forms.CheckBox( );
        this.openEditorButton = new System.Windows.Forms.Button( );
        this.tbCode = new ScriptTextBox(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit( );
        this.SuspendLayout( );
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(2, 2);
        this.label1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
        this.label1.Size = new System.Drawing.Size(96, 17);
        this.label1.TabIndex = 0;
        this.label1.Text = StringDecoder.Decode("ᒹᓢᓝᓑᓘᓗᒉᒼᓌᓛᓒᓙᓝᒣ");
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // cbVarname
        // 
        this.cbVarname.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.cbVarname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cbVarname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cbVarname.Enabled = false;
        this.cbVarname.FormattingEnabled = true;
        this.cbVarname.Location = new System.Drawing.Point(2, 151);
        this.cbVarname.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.cbVarname.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒚ");
        this.cbVarname.Size = new System.Drawing.Size(445, 24);
        this.cbVarname.TabIndex = 3;
        // 
        // cbSaveResult
        // 
        this.cbSaveResult.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.cbSaveResult.AutoSize = true;
        this.cbSaveResult.Location = new System.Drawing.Point(2, 124);
        this.cbSaveResult.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.cbSaveResult.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒚ");
        this.cbSaveResult.Size = new System.Drawing.Size(365, 21);
        this.cbSaveResult.TabIndex = 2;
        this.cbSaveResult.Text = StringDecoder.Decode("ᓀᓛᓒᓝᓎᒉᓝᓑᓎᒉᓘᓞᓝᓙᓞᓝᒉᓘᓏᒉᓝᓑᓎᒉᓜᓌᓛᓒᓙᓝᒉᓝᓘᒉᓝᓑᓎᒉᓏᓘᓕᓕᓘᓠᓒᓗᓐᒉᓟᓊᓛᓒᓊᓋᓕᓎᒣ");
        this.cbSaveResult.UseVisualStyleBackColor = true;
        this.cbSaveResult.CheckedChanged += new System.EventHandler(this.Code_saveresult_CheckedChanged);
        // 
        // openEditorButton
        // 
        this.openEditorButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.openEditorButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓌᓘᓗᓜᓘᓕᓎᒫᓞᓝᓝᓘᓗᒗᒲᓖᓊᓐᓎ"))));
        this.openEditorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.openEditorButton.Location = new System.Drawing.Point(2, 185);
        this.openEditorButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.openEditorButton.Name = StringDecoder.Decode("ᓌᓘᓗᓜᓘᓕᓎᒫᓞᓝᓝᓘᓗ");
        this.openEditorButton.Size = new System.Drawing.Size(444, 30);
        this.openEditorButton.TabIndex = 4;
        this.openEditorButton.Text = StringDecoder.Decode("ᒸᓙᓎᓗᒉᒏᒹᓢᓝᓑᓘᓗᒉᒬᓘᓗᓜᓘᓕᓎ");
        this.openEditorButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.openEditorButton.UseVisualStyleBackColor = true;
        this.openEditorButton.Click += new System.EventHandler(this.openEditor_Click);
        // 
        // tbCode
        // 
        this.tbCode.AcceptsTab = true;
        this.tbCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.tbCode.IsDirty = true;
        this.tbCode.Font = new System.Drawing.Font(StringDecoder.Decode("ᒬᓘᓞᓛᓒᓎᓛᒉᒷᓎᓠ"), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbCode.Location = new System.Drawing.Point(2, 25);
        this.tbCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.tbCode.Name = StringDecoder.Decode("ᓛᓒᓌᓑᒽᓎᓡᓝᒫᓘᓡᒮᓡᒚ");
        this.tbCode.Size = new System.Drawing.Size(445, 88);
        this.tbCode.TabIndex = 1;
        this.tbCode.Text = "";
        this.tbCode.WordWrap = false;
        this.tbCode.TextChanged += new System.EventHandler(this.tbCode_TextChanged);
        // 
        // PythonScriptStepEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.Controls.Add(this.tbCode);
        this.Controls.Add(this.openEditorButton);
        this.Controls.Add(this.cbVarname);
        this.Controls.Add(this.cbSaveResult);
        this.Controls.Add(this.label1);
        this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.Name = StringDecoder.Decode("ᒻᓞᓗᒹᓢᓝᓑᓘᓗᒼᓌᓛᓒᓙᓝᒬᓘᓗᓝᓛᓘᓕ");
        this.Size = new System.Drawing.Size(462, 218);
        this.Load += new System.EventHandler(this.EditPythonStep_Load);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit( );
        this.ResumeLayout(false);
        this.PerformLayout( );
    }

    //
    // Contructor
    //

    public PythonScriptStepEditor(PythonScriptStep step, IVariableContainer args)
    {
        InitializeComponent( );
        python = new Wilco.SyntaxHighlighting.PythonHighlighter( );

        // Save stuff...
        this.step = step;

        // Fill Combobox
        foreach (string variablename in args.DefinedVariables.Keys)
        {
            cbVarname.Items.Add(StringDecoder.Decode("ᒍ") +
                variablename + StringDecoder.Decode("ᒍ"));
        }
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
        // Both checks always run, so the script and the variable name can be flagged together; the
        // name is required only while the save-result box is checked.
        bool success = true;
        
        // clear all previous error messages
        errorProvider.Clear( );

        // check RTE contents
        if (tbCode.Text.Trim( ).Length == 0)
        {
            errorProvider.SetError(tbCode, StringDecoder.Decode("ᒹᓢᓝᓑᓘᓗᒉᓜᓌᓛᓒᓙᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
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
    public void SaveContents(PythonScriptStep step)
    {
        step.Source = tbCode.Text;
        step.SaveResult = cbSaveResult.Checked;
        // Varname is stored even when SaveResult is false, so a name typed earlier survives
        // unticking the box.
        step.Varname = cbVarname.Text;
    }
    

    //
    // Implementation of IStepEditControl.GetStepTemplateClone( ): the current control values written
    // into a copy, leaving the edited step as it is
    //
    public IStep GetStepTemplateClone( )
    {
        PythonScriptStep clone = (PythonScriptStep)step.Clone( );
        this.SaveContents(clone);
        return clone;
    }


    //
    // Implementation of IStepEditControl.ApplyChanges( )
    //
    public bool ApplyChanges( )
    {
        // On failure the step is left untouched and the error icons stay visible.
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
        tbCode.Text = step.Source;
        // Assigning Checked raises CheckedChanged when the value changes, which keeps cbVarname's
        // enabled state in line with the loaded step.
        cbSaveResult.Checked = step.SaveResult;
        cbVarname.Text = step.Varname;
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
            // The program path is the running executable's folder with a fixed name appended by
            // plain string concatenation, and that same folder becomes the working directory.
            process.StartInfo.FileName = Path.GetDirectoryName(Application.ExecutablePath) + StringDecoder.Decode("ᓅᓒᓙᓢᒗᓎᓡᓎ");
            process.StartInfo.Verb = StringDecoder.Decode("ᓘᓙᓎᓗ");
            process.StartInfo.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // A start failure, such as a missing file, throws and is reported in the message box
            // below instead of propagating.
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
            // Disposing releases only this Process object's resources; a program that started
            // keeps running.
            process.Dispose( );
        }
    }
    

    //
    // Load SyntaxHighlighting
    //
    private void EditPythonStep_Load(object sender, EventArgs e)
    {
        this.python.FullName = StringDecoder.Decode("ᒹᓢᓝᓑᓘᓗ");
        this.python.Name = StringDecoder.Decode("ᒹᓢᓝᓑᓘᓗ");
        this.python.Parser = new RtfParser(tbCode);
        // Runs after the parser is attached, because setting tbCode.Text here raises TextChanged
        // and reparses the loaded source.
        UpdateContents();
    }
    

    //
    // Reparse the code when it has changed
    //
    private void tbCode_TextChanged(object sender, EventArgs e)
    {
        if (tbCode.IsDirty)
        {
            // Cleared first because assigning Rtf below raises TextChanged again; with IsDirty
            // false that nested call does nothing, and it is set back at the end.
            tbCode.IsDirty = false;
            int oldstart = tbCode.SelectionStart;
            int oldlength = tbCode.SelectionLength;
            string text = tbCode.Text;
            string tab = StringDecoder.Decode("ᑲ");
            string spaces = StringDecoder.Decode("ᒉᒉᒉᒉ");
            tbCode.SuspendLayout( );
            tbCode.Rtf = python.Parse(text.Replace(tab, spaces));
            // The caret and selection are restored because assigning Rtf resets them; the tabs
            // before and inside them have become spaces.
            tbCode.SelectionStart = text.Substring(0, oldstart).Replace(tab, spaces).Length;
            // Worked example: if spaces is k characters long, a selection covering one tab and two
            // letters grows from 3 to 2 + k characters.
            tbCode.SelectionLength = text.Substring(oldstart, oldlength).Replace(tab, spaces).Length;
            tbCode.ResumeLayout( );
            tbCode.IsDirty = true;
        }
    }
}
