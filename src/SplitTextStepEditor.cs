/*
 * Edits a SplitTextStep, which has a source, an optional text, two optional output groups (result
 * and first) and two flags. The constructor loads the step's values into the controls and then
 * offers the defined variables to the text and variable boxes. ValidateContents requires the
 * source, and requires each group's fields only while its checkbox is ticked. ApplyChanges copies
 * the controls to the shared step only after that check passes. The checkbox handlers enable each
 * group's controls to match.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class SplitTextStepEditor : UserControl, IStepEditControl
{
    private readonly SplitTextStep step;
    private IContainer components;
    private ErrorProvider errorProvider;
    private Label label1;
    private CheckBox storeResultBox;
    private ComboBox resultVarBox;
    private Label label2;
    private CheckBox storeFirstBox;
    private ComboBox firstVarBox;
    private Label label3;
    private CheckBox firstFlagBox;
    private CheckBox secondFlagBox;

    public SplitTextStepEditor(SplitTextStep step, IVariableContainer args)
    {
        InitializeComponent();

        this.step = step;
        UpdateContents();

        sourceBox.InitWithArgs(args.DefinedVariables);
        firstValueBox.InitWithArgs(args.DefinedVariables);
        optionalBox.InitWithArgs(args.DefinedVariables);
        foreach (string varName in args.DefinedVariables.Keys)
        {
            // The marked name is built once per variable and added to both variable combo boxes,
            // so result and first offer the same choices.
            string markedName = StringDecoder.Decode("ᒍ") + varName + StringDecoder.Decode("ᒍ");
            this.resultVarBox.Items.Add(markedName);
            this.firstVarBox.Items.Add(markedName);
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
        // The clone receives the current control values unvalidated, and this.step is not written.
        SplitTextStep clone = (SplitTextStep)this.step.Clone();
        this.SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        // Each rule below runs in turn, so every empty required field is flagged in one pass. The
        // errors from the last call are cleared first.
        bool valid = true;

        /* Clear errors */
        this.errorProvider.Clear();

        // The source check uses plain Length, so a source made only of spaces passes. The optional
        // text is not checked at all.
        if (this.sourceBox.Text.Length == 0)
        {
            this.errorProvider.SetError(this.sourceBox, StringDecoder.Decode("ᒽᓎᓡᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // If neither checkbox is ticked, only the source rule can fail.
        if (this.storeResultBox.Checked && this.resultVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.resultVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // A ticked storeFirstBox needs both a value and a variable, and each missing one is
        // flagged on its own box.
        if (this.storeFirstBox.Checked && this.firstValueBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.firstValueBox, StringDecoder.Decode("ᒶᓊᓝᓌᓑᒉᒌᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        if (this.storeFirstBox.Checked && this.firstVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.firstVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        return valid;
    }

    public void SaveToStep(SplitTextStep step)
    {
        // Every field is copied regardless of which controls are enabled, so entries typed in a
        // group that is later unticked are still saved.
        step.Source = this.sourceBox.Text;
        step.Optional = this.optionalBox.Text;
        step.StoreResult = this.storeResultBox.Checked;
        step.ResultVariable = this.resultVarBox.Text;
        step.StoreFirst = this.storeFirstBox.Checked;
        step.FirstValue = this.firstValueBox.Text;
        step.FirstVariable = this.firstVarBox.Text;
        step.FirstFlag = this.firstFlagBox.Checked;
        step.SecondFlag = this.secondFlagBox.Checked;
    }

    public bool ApplyChanges()
    {
        // Nothing is saved on failure, so an invalid form never partly overwrites the step.
        bool valid = this.ValidateContents();
        if (valid)
        {
            this.SaveToStep(this.step);
        }
        return valid;
    }

    public void UpdateContents()
    {
        // Mirrors SaveToStep field for field, so loading and then saving round-trips the step
        // unchanged.
        this.sourceBox.Text = this.step.Source;
        this.optionalBox.Text = this.step.Optional;
        this.storeResultBox.Checked = this.step.StoreResult;
        this.resultVarBox.Text = this.step.ResultVariable;
        this.storeFirstBox.Checked = this.step.StoreFirst;
        this.firstValueBox.Text = this.step.FirstValue;
        this.firstVarBox.Text = this.step.FirstVariable;
        this.firstFlagBox.Checked = this.step.FirstFlag;
        this.secondFlagBox.Checked = this.step.SecondFlag;
    }

    #endregion

    private void OnStoreFirstChecked(object sender, EventArgs e)
    {
        // Both first-group controls follow storeFirstBox together, matching the paired checks in
        // ValidateContents.
        firstValueBox.Enabled = storeFirstBox.Checked;
        firstVarBox.Enabled = storeFirstBox.Checked;
    }

    private void OnStoreResultChecked(object sender, EventArgs e)
    {
        // The result variable box is usable only while storeResultBox is ticked.
        resultVarBox.Enabled = storeResultBox.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // The components container is released only on an explicit dispose, not when called
            // from a finalizer.
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
