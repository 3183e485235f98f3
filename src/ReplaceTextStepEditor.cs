/*
 * Edits a ReplaceTextStep. The constructor loads the step's values into the controls and hands the
 * defined variables to the source, target, optional and extra boxes. ValidateContents always
 * requires the source, the target and the result variable, and requires the extra text only while
 * useExtraBox is ticked. ApplyChanges saves to the shared step only when validation succeeds.
 * GetStepTemplateClone saves the same values to a clone with no validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class ReplaceTextStepEditor : UserControl, IStepEditControl
{
    private IContainer components;
    private Label label1;
    private CheckBox useExtraBox;
    private Label label2;
    private CheckBox firstFlagBox;
    private Label label3;
    private Label label4;
    private ComboBox resultVarBox;
    private ErrorProvider errorProvider;
    private Label label5;
    private CheckBox secondFlagBox;
    private readonly ReplaceTextStep step;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public ReplaceTextStepEditor(ReplaceTextStep step, IVariableContainer args)
    {
        InitializeComponent();

        this.step = step;
        // The step's values are loaded before the variable lists are filled.
        UpdateContents();

        sourceBox.InitWithArgs(args.DefinedVariables);
        targetBox.InitWithArgs(args.DefinedVariables);
        optionalBox.InitWithArgs(args.DefinedVariables);
        extraBox.InitWithArgs(args.DefinedVariables);
        foreach (string varName in args.DefinedVariables.Keys)
        {
            // The result combo box lists each defined variable with the same decoded marker on
            // both sides.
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
        // SaveToStep targets the clone, so this.step's fields are not assigned here, and no
        // validation runs.
        ReplaceTextStep clone = (ReplaceTextStep)this.step.Clone();
        this.SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        // Every rule runs without returning early, so all failing fields are marked in one call.
        // The errors from any earlier call are cleared first.
        bool valid = true;

        /* Clear errors */
        this.errorProvider.Clear();

        if (this.sourceBox.Text.Length == 0)
        {
            this.errorProvider.SetError(this.sourceBox, StringDecoder.Decode("ᒽᓎᓡᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // The target is checked with plain Length, so a target made only of spaces passes.
        if (this.targetBox.Text.Length == 0)
        {
            this.errorProvider.SetError(this.targetBox, StringDecoder.Decode("ᒽᓎᓡᓝᒉᓝᓘᒉᓜᓎᓊᓛᓌᓑᒉᓏᓘᓛᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        if (this.resultVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.resultVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // The extra text counts as required only while useExtraBox is ticked. The error icon goes
        // on the checkbox.
        if (this.useExtraBox.Checked && this.extraBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.useExtraBox, StringDecoder.Decode("ᒶᓊᓡᓒᓖᓞᓖᒉᓌᓘᓞᓗᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        return valid;
    }

    public void SaveToStep(ReplaceTextStep step)
    {
        // The extra text and both flags are copied even when extraBox is disabled, so the typed
        // extra text survives unticking.
        step.Source = this.sourceBox.Text;
        step.ResultVariable = this.resultVarBox.Text;
        step.Target = this.targetBox.Text;
        step.Optional = this.optionalBox.Text;
        step.UseExtra = this.useExtraBox.Checked;
        step.Extra = this.extraBox.Text;
        step.FirstFlag = this.firstFlagBox.Checked;
        step.SecondFlag = this.secondFlagBox.Checked;
    }

    public bool ApplyChanges()
    {
        // Validation comes first, and a failure leaves the step exactly as it was.
        bool valid = this.ValidateContents();
        if (valid)
        {
            this.SaveToStep(this.step);
        }
        return valid;
    }

    public void UpdateContents()
    {
        this.sourceBox.Text = this.step.Source;
        this.resultVarBox.Text = this.step.ResultVariable;
        this.targetBox.Text = this.step.Target;
        this.optionalBox.Text = this.step.Optional;
        this.useExtraBox.Checked = this.step.UseExtra;
        this.extraBox.Text = this.step.Extra;
        this.firstFlagBox.Checked = this.step.FirstFlag;
        this.secondFlagBox.Checked = this.step.SecondFlag;
    }

    #endregion

    private void OnUseExtraChecked(object sender, EventArgs e)
    {
        // Enables extraBox exactly while its checkbox is ticked.
        extraBox.Enabled = useExtraBox.Checked;
    }
}
