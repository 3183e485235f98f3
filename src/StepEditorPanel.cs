using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Hosts a step's own editor above the editor of the step's failure action
/// </summary>
public class StepEditorPanel : Panel
{
    private IStepEditControl editControl;
    private FailureActionEditor failureActionEditor;

    public StepEditorPanel()
    {
        this.failureActionEditor = new FailureActionEditor();
        this.failureActionEditor.Dock = DockStyle.Bottom;
        this.Controls.Add(this.failureActionEditor);
    }

    /// <summary>
    /// The hosted editor; the failure action shown is that of its step
    /// </summary>
    public IStepEditControl EditControl
    {
        get
        {
            return this.editControl;
        }
        set
        {
            if (this.editControl != null)
            {
                this.Controls.Remove(this.editControl.UserControl);
            }
            this.editControl = value;
            this.failureActionEditor.Step = value == null ? null : value.Step;
            if (value != null)
            {
                UserControl editor = value.UserControl;
                this.EditorSize = new Size(editor.Width, editor.Height + this.failureActionEditor.Height);
                editor.Dock = DockStyle.Fill;
                this.Controls.Add(editor);
                // The filling editor is docked after the failure action editor takes the bottom.
                editor.BringToFront();
            }
        }
    }

    /// <summary>
    /// The size the hosted editors need
    /// </summary>
    public Size EditorSize { get; set; }

    /// <summary>
    /// Hosts the step's own editor, which is offered the given variables, and returns it
    /// </summary>
    public IStepEditControl ShowStep(IStep step, Dictionary<string, string> variables)
    {
        this.failureActionEditor.LoadVariables(variables);
        this.EditControl = step.CreateStepEditControl(new VariableStore(variables));
        return this.EditControl;
    }

    public bool IsValid()
    {
        return this.editControl.ValidateContents();
    }

    /// <summary>
    /// Writes the editor's changes and then the failure action into the step. False when the
    /// editor could not apply its changes.
    /// </summary>
    public bool ApplyChanges()
    {
        if (!this.editControl.ApplyChanges())
        {
            return false;
        }
        this.failureActionEditor.SaveSettings();
        return true;
    }
}
