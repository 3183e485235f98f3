/*
 * Edits a ChangeTextStep through a WinForms user control. The constructor fills the mode list,
 * loads the step's values into the controls and offers the defined variables as result targets.
 * ApplyChanges validates the controls and copies them back into the same step object it was given
 * only if validation passes. GetStepTemplateClone copies the controls onto a clone instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class ChangeTextStepEditor : UserControl, IStepEditControl
{
    private readonly ChangeTextStep step;
    private IContainer components;
    private Label label1;
    private ComboBox resultVarBox;
    private Label label2;
    private Label label3;
    private ComboBox modeBox;
    private ErrorProvider errorProvider;

    public ChangeTextStepEditor(ChangeTextStep step, IVariableContainer args)
    {
        InitializeComponent();

        this.step = step;
        // The modes must be in the list before UpdateContents runs, because assigning
        // SelectedIndex an index with no item behind it throws.
        foreach (string modeName in ChangeTextStep.ModeNames)
        {
            this.modeBox.Items.Add(modeName);
        }
        UpdateContents();

        sourceBox.InitWithArgs(args.DefinedVariables);
        foreach (string varName in args.DefinedVariables.Keys)
        {
            // Each defined variable is offered as its name with the same decoded marker on both
            // sides. Whatever text the box holds is stored unchanged as ResultVariable.
            this.resultVarBox.Items.Add(StringDecoder.Decode("ᒍ") + varName + StringDecoder.Decode("ᒍ"));
        }
    }

    #region IStepEditControl Members

    public UserControl UserControl
    {
        get { return this; }
    }

    public IStep Step
    {
        get { return this.step; }
    }

    public IStep GetStepTemplateClone()
    {
        ChangeTextStep clone = (ChangeTextStep)this.step.Clone();
        this.SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        // Every check runs without returning early, so each empty field gets its own error icon in
        // one pass. The errors from the previous call are cleared first.
        bool valid = true;

        /* Clear errors */
        this.errorProvider.Clear();

        // Trim makes a source made only of spaces count as empty here.
        if (this.sourceBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.sourceBox, StringDecoder.Decode("ᒽᓎᓡᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        if (this.resultVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.resultVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        return valid;
    }

    /// <summary>
    /// Mode is stored as the selected list position, so the order of ChangeTextStep.ModeNames fixes the
    /// meaning of each number.
    /// </summary>
    public void SaveToStep(ChangeTextStep step)
    {
        // If no mode is selected, SelectedIndex is -1, and -1 is what gets stored.
        step.Mode = this.modeBox.SelectedIndex;
        step.Source = this.sourceBox.Text;
        step.ResultVariable = this.resultVarBox.Text;
    }

    public bool ApplyChanges()
    {
        bool valid = this.ValidateContents();
        if (valid)
        {
            // Nothing is written when validation fails, so the step keeps its old values while the
            // error icons stay visible.
            this.SaveToStep(this.step);
        }
        return valid;
    }

    public void UpdateContents()
    {
        this.modeBox.SelectedIndex = this.step.Mode;
        this.sourceBox.Text = this.step.Source;
        this.resultVarBox.Text = this.step.ResultVariable;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
