/*
 * A modal form that edits one macro step and manages its saved templates. The constructor gives
 * the step and the variables to the embedded StepEditorPanel, keeps the edit control it returns,
 * and sizes the client area to fit that editor plus the bottom toolbar. An OK close goes through
 * the closing handler, which validates and applies the edit. The templates button opens a context
 * menu that saves the current step into one of two template stores or deletes templates from both.
 * VariableStore is a separate holder that exposes a string-to-string dictionary through
 * IVariableContainer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraVik.MacroBuilder;

public partial class TemplateStepDialog : Form
{
    /// <summary>
    /// Both stores are set once in the constructor and are read by every template menu handler.
    /// </summary>
    private IStepTemplateStore localTemplates;
    private IStepTemplateStore globalTemplates;
    private IContainer components;
    private Button okButton;
    private Button cancelButton;
    private Panel stepContainerPanel;
    private Panel stepParameterContainer;
    private Panel toolbarPanel;
    private ToolTip HPHelpToolTip;
    private StepEditorPanel theStepPropertiesEditor;
    private Button templatesButton;
    private Button helpButton;
    private ContextMenuStrip menuTemplates;
    private ToolStripMenuItem applyForLocal;
    private ToolStripMenuItem applyForGlobal;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem deleteTemplate;
    private ToolStripMenuItem deleteAllTemplates;
    /// <summary>
    /// ShowStep sets this in the constructor; the help and template handlers reach the step through
    /// it.
    /// </summary>
    private IStepEditControl currentEditControl;

    /// <summary>
    /// Edits the step in its own editor, which is offered the macro's variables; the template menu
    /// saves into localTemplates or globalTemplates. The caller positions the dialog.
    /// </summary>
    public TemplateStepDialog(IStep step, Dictionary<string, string> variables, IStepTemplateStore localTemplates, IStepTemplateStore globalTemplates)
    {
        this.InitializeComponent();
        this.localTemplates = localTemplates;
        this.globalTemplates = globalTemplates;
        this.currentEditControl = this.theStepPropertiesEditor.ShowStep(step, variables);
        Size editorSize = this.theStepPropertiesEditor.EditorSize;
        // The width never drops below the designer width of 392, but the height follows the
        // editor. For example, an editor of 300×250 gives 392×293, since the toolbar adds 43; an
        // editor of 500×171 gives 500×214.
        this.ClientSize = new Size(Math.Max(this.ClientSize.Width, editorSize.Width), editorSize.Height + this.toolbarPanel.Height);
    }

    public IStepEditControl CurrentEditControl
    {
        get
        {
            return this.currentEditControl;
        }
    }

    /// <summary>
    /// Runs on the OK click and on FormClosing. While the step editor reports invalid input the
    /// closing is cancelled and DialogResult set to None, which keeps the modal dialog open (Mono
    /// raises FormClosing as soon as the OK button sets the result, .NET after its click). Cancel
    /// and the close box skip the check; an accepted closing writes the editor's changes and the
    /// failure action into the step.
    /// </summary>
    private void TemplateStepDialog_FormClosing(object sender, EventArgs e)
    {
        if (this.DialogResult != DialogResult.OK)
        {
            return;
        }
        FormClosingEventArgs closing = e as FormClosingEventArgs;
        // On the button-click path the arguments are not FormClosingEventArgs, so only IsValid
        // runs. ApplyChanges runs only in the later FormClosing, and the short-circuit skips it
        // whenever validation fails.
        if (!this.theStepPropertiesEditor.IsValid() || (closing != null && !this.theStepPropertiesEditor.ApplyChanges()))
        {
            this.DialogResult = DialogResult.None;
            if (closing != null)
            {
                closing.Cancel = true;
            }
        }
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
    }

    private void TemplateStepDialog_Load(object sender, EventArgs e)
    {
    }

    private void TemplateStepDialog_HelpRequested(object sender, HelpEventArgs hlp)
    {
        // This forwards to the help button handler, which reads neither of its arguments, so the
        // nulls are harmless there.
        this.helpButton_Click(null, null);
    }

    private void helpButton_Click(object sender, EventArgs e)
    {
        try
        {
            HelpDialog helpPage = new HelpDialog(this.CurrentEditControl.Step.Title, this.CurrentEditControl.Step.QuickHelpText);
            helpPage.ShowDialog();
            helpPage.Dispose();
            // The help button carries no DialogResult, so this dialog stays open. Any exception
            // here is ignored.
        }
        catch { }
    }

    private void templatesButton_Click(object sender, EventArgs e)
    {
        // The menu opens at the button's lower-left corner, in coordinates relative to the button.
        this.menuTemplates.Show(this.templatesButton, 0, this.templatesButton.Height);
    }

    private void applyForLocal_Click(object sender, EventArgs e)
    {
        try
        {
            // Stores the step's current settings under its TemplateId in localTemplates. Any failure
            // is silently ignored.
            this.localTemplates.SetStepAsTemplate(this.currentEditControl.Step.TemplateId, this.currentEditControl.GetStepTemplateClone());
        }
        catch { }
    }

    private void applyForGlobal_Click(object sender, EventArgs e)
    {
        try
        {
            // Same as above, but stores into globalTemplates.
            this.globalTemplates.SetStepAsTemplate(this.currentEditControl.Step.TemplateId, this.currentEditControl.GetStepTemplateClone());
        }
        catch { }
    }

    private void deleteTemplate_Click(object sender, EventArgs e)
    {
        try
        {
            // Removes the step's template from both stores. If the first call throws, the second
            // never runs.
            this.localTemplates.DeleteTemplate(this.currentEditControl.Step.TemplateId);
            this.globalTemplates.DeleteTemplate(this.currentEditControl.Step.TemplateId);
        }
        catch { }
    }

    private void deleteAllTemplates_Click(object sender, EventArgs e)
    {
        DialogResult result = MessageBox.Show(StringDecoder.Decode("ᒪᓛᓎᒉᓢᓘᓞᒉᓜᓞᓛᓎᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓛᓎᓜᓎᓝᒉᓊᓕᓕᒉᓜᓊᓟᓎᓍᒉᓜᓝᓎᓙᒉᓝᓎᓖᓙᓕᓊᓝᓎᓜᒨᒉᒼᓎᓕᓎᓌᓝᓒᓗᓐᒉᒐᓂᓎᓜᒐᒉᓠᓒᓕᓕᒉᓛᓎᓜᓎᓝᒉᓊᓕᓕᒉᓢᓘᓞᓛᒉᓜᓝᓎᓙᒉᓌᓞᓜᓝᓘᓖᓒᓣᓊᓝᓒᓘᓗᓜᒗ"),
                                              StringDecoder.Decode("ᒻᓎᓜᓎᓝᒉᒪᓕᓕᒉᒼᓊᓟᓎᓍᒉᒼᓝᓎᓙᒉᒽᓎᓖᓙᓕᓊᓝᓎᓜ"),
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        // Any answer other than Yes, including closing the message box, leaves both stores
        // untouched.
        if (result != DialogResult.Yes) return;
        try
        {
            // The local store is cleared first. If that call throws, the global store is not
            // cleared, and the exception is swallowed.
            this.localTemplates.DeleteAllTemplates();
            this.globalTemplates.DeleteAllTemplates();
        }
        catch { }
    }

    /// <summary>
    /// The tooltip and the context menu were created with components as their container, so they
    /// are released here. The base class disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// This builds the layout: the toolbar is docked to the bottom at a height of 43, and the
    /// editor fills the rest. StartPosition is Manual, which is why the caller must place the
    /// dialog. AcceptButton and CancelButton map Enter and Esc to the OK and Cancel results.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.cancelButton = new Button();
        this.okButton = new Button();
        this.stepContainerPanel = new Panel();
        this.stepParameterContainer = new Panel();
        this.theStepPropertiesEditor = new StepEditorPanel();
        this.toolbarPanel = new Panel();
        this.templatesButton = new Button();
        this.helpButton = new Button();
        this.HPHelpToolTip = new ToolTip(this.components);
        this.menuTemplates = new ContextMenuStrip(this.components);
        this.applyForGlobal = new ToolStripMenuItem();
        this.applyForLocal = new ToolStripMenuItem();
        this.toolStripMenuItem1 = new ToolStripSeparator();
        this.deleteTemplate = new ToolStripMenuItem();
        this.deleteAllTemplates = new ToolStripMenuItem();
        this.stepContainerPanel.SuspendLayout();
        this.stepParameterContainer.SuspendLayout();
        this.toolbarPanel.SuspendLayout();
        this.menuTemplates.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(191, 7);
        this.cancelButton.Margin = new Padding(3, 4, 3, 4);
        this.cancelButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓊᓗᓌᓎᓕ");
        this.cancelButton.Size = new Size(90, 30);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = StringDecoder.Decode("ᒏᒬᓊᓗᓌᓎᓕ");
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(88, 7);
        this.okButton.Margin = new Padding(3, 4, 3, 4);
        this.okButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒸᓔ");
        this.okButton.Size = new Size(90, 30);
        this.okButton.TabIndex = 0;
        this.okButton.Text = StringDecoder.Decode("ᒏᒸᒴ");
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.TemplateStepDialog_FormClosing);
        // 
        // stepContainerPanel
        // 
        this.stepContainerPanel.Controls.Add(this.stepParameterContainer);
        this.stepContainerPanel.Controls.Add(this.toolbarPanel);
        this.stepContainerPanel.Dock = DockStyle.Fill;
        this.stepContainerPanel.Location = new Point(0, 0);
        this.stepContainerPanel.Margin = new Padding(3, 2, 3, 2);
        this.stepContainerPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒶᓊᓒᓗ");
        this.stepContainerPanel.Size = new Size(392, 214);
        this.stepContainerPanel.TabIndex = 0;
        // 
        // stepParameterContainer
        // 
        this.stepParameterContainer.Controls.Add(this.theStepPropertiesEditor);
        this.stepParameterContainer.Dock = DockStyle.Fill;
        this.stepParameterContainer.Location = new Point(0, 0);
        this.stepParameterContainer.Margin = new Padding(3, 2, 3, 2);
        this.stepParameterContainer.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒼᓝᓎᓙ");
        this.stepParameterContainer.Size = new Size(392, 171);
        this.stepParameterContainer.TabIndex = 0;
        // 
        // theStepPropertiesEditor
        // 
        this.theStepPropertiesEditor.Dock = DockStyle.Fill;
        this.theStepPropertiesEditor.Location = new Point(0, 0);
        this.theStepPropertiesEditor.Margin = new Padding(2);
        this.theStepPropertiesEditor.Name = StringDecoder.Decode("ᓜᓝᓎᓙᒮᓍᓒᓝᓘᓛᒹᓊᓗᓎᓕ");
        this.theStepPropertiesEditor.Size = new Size(392, 171);
        this.theStepPropertiesEditor.EditControl = null;
        this.theStepPropertiesEditor.EditorSize = new Size(0, 0);
        this.theStepPropertiesEditor.TabIndex = 0;
        // 
        // toolbarPanel
        // 
        this.toolbarPanel.Controls.Add(this.templatesButton);
        this.toolbarPanel.Controls.Add(this.helpButton);
        this.toolbarPanel.Controls.Add(this.okButton);
        this.toolbarPanel.Controls.Add(this.cancelButton);
        this.toolbarPanel.Dock = DockStyle.Bottom;
        this.toolbarPanel.Location = new Point(0, 171);
        this.toolbarPanel.Margin = new Padding(3, 2, 3, 2);
        this.toolbarPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒫᓘᓝᓝᓘᓖ");
        this.toolbarPanel.Size = new Size(392, 43);
        this.toolbarPanel.TabIndex = 0;
        // 
        // templatesButton
        // 
        this.templatesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.templatesButton.Image = MiscIcons.GetBitmapI;
        this.templatesButton.Location = new Point(6, 7);
        this.templatesButton.Margin = new Padding(3, 4, 3, 4);
        this.templatesButton.Name = StringDecoder.Decode("ᓝᓎᓖᓙᓕᓊᓝᓎᒫᓞᓝᓝᓘᓗ");
        this.templatesButton.Size = new Size(43, 30);
        this.templatesButton.TabIndex = 3;
        this.HPHelpToolTip.SetToolTip(this.templatesButton, StringDecoder.Decode("ᒼᓝᓎᓙᒉᒽᓎᓖᓙᓕᓊᓝᓎᓜ"));
        this.templatesButton.UseVisualStyleBackColor = true;
        this.templatesButton.Click += new EventHandler(this.templatesButton_Click);
        // 
        // helpButton
        // 
        this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.helpButton.Location = new Point(294, 7);
        this.helpButton.Margin = new Padding(3, 4, 3, 4);
        this.helpButton.Name = StringDecoder.Decode("ᓑᓎᓕᓙᒫᓞᓝᓝᓘᓗ");
        this.helpButton.Size = new Size(90, 30);
        this.helpButton.TabIndex = 2;
        this.helpButton.Text = StringDecoder.Decode("ᒏᒱᓎᓕᓙ");
        this.helpButton.UseVisualStyleBackColor = true;
        this.helpButton.Click += new EventHandler(this.helpButton_Click);
        // 
        // menuTemplates
        // 
        this.menuTemplates.Items.AddRange(new ToolStripItem[] {
            this.applyForGlobal,
            this.applyForLocal,
            this.toolStripMenuItem1,
            this.deleteTemplate,
            this.deleteAllTemplates});
        this.menuTemplates.Name = StringDecoder.Decode("ᓌᓘᓗᓝᓎᓡᓝᒶᓎᓗᓞᒼᓝᓛᓒᓙᒚ");
        this.menuTemplates.Size = new Size(433, 106);
        // 
        // applyForGlobal
        // 
        this.applyForGlobal.Name = StringDecoder.Decode("ᓜᓊᓟᓎᒪᓜᒽᓑᓎᒭᓎᓏᓊᓞᓕᓝᒼᓝᓎᓙᒽᓎᓖᓙᓕᓊᓝᓎᒯᓘᓛᒽᓑᓒᓜᒼᓎᓜᓜᓒᓘᓗᒸᓗᓕᓢᒽᓘᓘᓕᒼᓝᓛᓒᓙᒶᓎᓗᓞᒲᓝᓎᓖ");
        this.applyForGlobal.Size = new Size(432, 24);
        this.applyForGlobal.Text = StringDecoder.Decode("ᒼᓊᓟᓎᒉᓊᓜᒉᓝᓑᓎᒉᓍᓎᓏᓊᓞᓕᓝᒉᓜᓝᓎᓙᒉᓝᓎᓖᓙᓕᓊᓝᓎᒉᓏᓘᓛᒉᓝᓑᓒᓜᒉᓜᓎᓜᓜᓒᓘᓗᒉᓘᓗᓕᓢ");
        this.applyForGlobal.Click += new EventHandler(this.applyForGlobal_Click);
        // 
        // applyForLocal
        // 
        this.applyForLocal.Name = StringDecoder.Decode("ᓜᓊᓟᓎᒪᓜᒽᓑᓎᒭᓎᓏᓊᓞᓕᓝᒼᓝᓎᓙᒽᓎᓖᓙᓕᓊᓝᓎᒽᓘᓘᓕᒼᓝᓛᓒᓙᒶᓎᓗᓞᒲᓝᓎᓖ");
        this.applyForLocal.Size = new Size(432, 24);
        this.applyForLocal.Text = StringDecoder.Decode("ᒼᓊᓟᓎᒉᓊᓜᒉᓝᓑᓎᒉᓍᓎᓏᓊᓞᓕᓝᒉᓜᓝᓎᓙᒉᓝᓎᓖᓙᓕᓊᓝᓎᒉᓙᓎᓛᓖᓊᓗᓎᓗᓝᓕᓢ");
        this.applyForLocal.Click += new EventHandler(this.applyForLocal_Click);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = StringDecoder.Decode("ᓝᓘᓘᓕᒼᓝᓛᓒᓙᒼᓎᓙᓊᓛᓊᓝᓘᓛᒚ");
        this.toolStripMenuItem1.Size = new Size(439, 6);
        // 
        // deleteTemplate
        // 
        this.deleteTemplate.Name = StringDecoder.Decode("ᓛᓎᓜᓎᓝᒽᓑᓎᒭᓎᓏᓊᓞᓕᓝᒼᓝᓎᓙᒽᓎᓖᓙᓕᓊᓝᓎᒽᓘᓘᓕᒼᓝᓛᓒᓙᒶᓎᓗᓞᒲᓝᓎᓖ");
        this.deleteTemplate.Size = new Size(442, 24);
        this.deleteTemplate.Text = StringDecoder.Decode("ᒻᓎᓜᓎᓝᒉᓝᓑᓎᒉᓍᓎᓏᓊᓞᓕᓝᒉᓜᓝᓎᓙᒉᓝᓎᓖᓙᓕᓊᓝᓎᒉᓏᓘᓛᒉᓝᓑᓒᓜᒉᓜᓝᓎᓙ");
        this.deleteTemplate.Click += new EventHandler(this.deleteTemplate_Click);
        // 
        // deleteAllTemplates
        // 
        this.deleteAllTemplates.Name = StringDecoder.Decode("ᓛᓎᓜᓎᓝᒪᓕᓕᒼᓊᓟᓎᓍᒼᓝᓎᓙᒽᓎᓖᓙᓕᓊᓝᓎᓜᒽᓘᓘᓕᒼᓝᓛᓒᓙᒶᓎᓗᓞᒲᓝᓎᓖ");
        this.deleteAllTemplates.Size = new Size(442, 24);
        this.deleteAllTemplates.Text = StringDecoder.Decode("ᒻᓎᓜᓎᓝᒉᓊᓕᓕᒉᓜᓊᓟᓎᓍᒉᓜᓝᓎᓙᒉᓝᓎᓖᓙᓕᓊᓝᓎᓜ");
        this.deleteAllTemplates.Click += new EventHandler(this.deleteAllTemplates_Click);
        // 
        // TemplateStepDialog
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(392, 214);
        this.Controls.Add(this.stepContainerPanel);
        this.Margin = new Padding(3, 4, 3, 4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒼᓝᓎᓙᒮᓍᓒᓝᓘᓛᒯᓘᓛᓖ");
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒮᓍᓒᓝᓘᓛ");
        this.Load += new EventHandler(this.TemplateStepDialog_Load);
        this.FormClosing += new FormClosingEventHandler(this.TemplateStepDialog_FormClosing);
        this.HelpRequested += new HelpEventHandler(this.TemplateStepDialog_HelpRequested);
        this.stepContainerPanel.ResumeLayout(false);
        this.stepParameterContainer.ResumeLayout(false);
        this.toolbarPanel.ResumeLayout(false);
        this.menuTemplates.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}

/// <summary>
/// The dictionary reference is stored as given, with no null check and no copy. Changes made
/// through either reference are seen by the other.
/// </summary>
public class VariableStore : IVariableContainer
{
    private Dictionary<string, string> definedVariables;
    public Dictionary<string, string> DefinedVariables
    {
        get
        {
            return this.definedVariables;
        }
        set
        {
            this.definedVariables = value;
        }
    }

    public VariableStore(Dictionary<string, string> definedVariables)
    {
        this.DefinedVariables = definedVariables;
    }
}
