/*
 * Edits a RegexReplaceStep. The constructor loads the step and then gives the defined variables to
 * the source, expression, optional and extra boxes. ValidateContents always requires the source,
 * the expression and the result variable, and requires the extra text only while useExtraBox is
 * ticked. ApplyChanges writes to the shared step only after that check passes, and
 * GetStepTemplateClone writes to a clone without checking.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class RegexReplaceStepEditor : UserControl, IStepEditControl
{
    private IContainer components;
    private Label label1;
    private CheckBox firstFlagBox;
    private CheckBox secondFlagBox;
    private Label label2;
    private Label label3;
    private ErrorProvider errorProvider;
    private Label label4;
    private ComboBox resultVarBox;
    private CheckBox useExtraBox;
    private Label label5;

    public RegexReplaceStepEditor(RegexReplaceStep step, IVariableContainer args)
    {
        InitializeComponent();

        this.step = step;
        UpdateContents();

        sourceBox.InitWithArgs(args.DefinedVariables);
        expressionBox.InitWithArgs(args.DefinedVariables);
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
        // The controls are copied onto the clone unvalidated, and this.step is not the target of
        // SaveToStep.
        RegexReplaceStep clone = (RegexReplaceStep)this.step.Clone();
        this.SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        bool valid = true;

        /* Clear errors */
        this.errorProvider.Clear();

        // The source and expression checks use plain Length, so text made only of spaces passes.
        // The result check trims.
        if (this.sourceBox.Text.Length == 0)
        {
            this.errorProvider.SetError(this.sourceBox, StringDecoder.Decode("ᒽᓎᓡᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        if (this.expressionBox.Text.Length == 0)
        {
            this.errorProvider.SetError(this.expressionBox, StringDecoder.Decode("ᒻᓎᓐᓞᓕᓊᓛᒉᓎᓡᓙᓛᓎᓜᓜᓒᓘᓗᒉᓙᓊᓝᓝᓎᓛᓗᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // Here the result variable is always required, because this step has no store-result
        // checkbox.
        if (this.resultVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.resultVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // The extra text is checked only while useExtraBox is ticked, and the error is attached to
        // the checkbox itself.
        if (this.useExtraBox.Checked && this.extraBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.useExtraBox, StringDecoder.Decode("ᒶᓊᓡᓒᓖᓞᓖᒉᓌᓘᓞᓗᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        return valid;
    }

    public void SaveToStep(RegexReplaceStep step)
    {
        step.Source = this.sourceBox.Text;
        step.ResultVariable = this.resultVarBox.Text;
        step.Expression = this.expressionBox.Text;
        // The optional text is copied without any check, so an empty value is stored as is.
        step.Optional = this.optionalBox.Text;
        step.UseExtra = this.useExtraBox.Checked;
        step.Extra = this.extraBox.Text;
        step.FirstFlag = this.firstFlagBox.Checked;
        step.SecondFlag = this.secondFlagBox.Checked;
    }

    public bool ApplyChanges()
    {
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
        this.expressionBox.Text = this.step.Expression;
        this.optionalBox.Text = this.step.Optional;
        this.useExtraBox.Checked = this.step.UseExtra;
        this.extraBox.Text = this.step.Extra;
        this.firstFlagBox.Checked = this.step.FirstFlag;
        this.secondFlagBox.Checked = this.step.SecondFlag;
    }

    #endregion

    /// <summary>
    /// Enables extraBox exactly while its checkbox is ticked, matching the conditional check in
    /// ValidateContents.
    /// </summary>
    private void OnUseExtraChecked(object sender, EventArgs e)
    {
        extraBox.Enabled = useExtraBox.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
