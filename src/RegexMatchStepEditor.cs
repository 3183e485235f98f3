/*
 * Edits a RegexMatchStep, which has a source, an expression, three optional output groups (result,
 * first, second) and three flags. The constructor loads the step and then gives the defined
 * variables to every text box and variable combo box. ValidateContents always requires the source
 * and expression, and requires each output group's fields only while its checkbox is ticked.
 * ApplyChanges saves to the shared step only after validation passes, while GetStepTemplateClone
 * saves to an unvalidated clone. The checkbox handlers enable each group's controls to match.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class RegexMatchStepEditor : UserControl, IStepEditControl
{
    private IContainer components;
    private CheckBox storeResultBox;
    private ComboBox resultVarBox;
    private Label label1;
    private Label label2;
    private CheckBox storeSecondBox;
    private ComboBox secondVarBox;
    private Label label3;
    private CheckBox storeFirstBox;
    private CheckBox thirdFlagBox;
    private ComboBox firstVarBox;
    private Label label4;
    private CheckBox firstFlagBox;
    private CheckBox secondFlagBox;
    private Label label5;
    private ErrorProvider errorProvider;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public RegexMatchStepEditor(RegexMatchStep step, IVariableContainer args)
    {
        InitializeComponent();

        // The step is kept as given, so ApplyChanges later changes the caller's object in place.
        this.step = step;
        UpdateContents();

        sourceBox.InitWithArgs(args.DefinedVariables);
        expressionBox.InitWithArgs(args.DefinedVariables);
        firstValueBox.InitWithArgs(args.DefinedVariables);
        secondKeyBox.InitWithArgs(args.DefinedVariables);
        secondValueBox.InitWithArgs(args.DefinedVariables);
        foreach (string varName in args.DefinedVariables.Keys)
        {
            // The marked name is added to all three variable combo boxes, so result, first and
            // second can each target any defined variable.
            string markedName = StringDecoder.Decode("ᒍ") + varName + StringDecoder.Decode("ᒍ");
            this.resultVarBox.Items.Add(markedName);
            this.firstVarBox.Items.Add(markedName);
            this.secondVarBox.Items.Add(markedName);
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
        // No validation runs here. The clone gets whatever the controls hold, including empty
        // required fields.
        RegexMatchStep clone = (RegexMatchStep)this.step.Clone();
        this.SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        // Every rule below runs, so one call marks all missing fields at once. The errors from the
        // previous call are cleared first.
        bool valid = true;

        /* Clear errors */
        this.errorProvider.Clear();

        // The source and expression checks use plain Length, so text made only of spaces passes.
        // The variable and group checks use Trim.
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

        if (this.storeResultBox.Checked && this.resultVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.resultVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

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

        // The second group needs the key, the value and the variable together. For example, with
        // only the key filled, both the value box and the variable box get an error.
        if (this.storeSecondBox.Checked && this.secondKeyBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.secondKeyBox, StringDecoder.Decode("ᒰᓛᓘᓞᓙᒉᒌᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        if (this.storeSecondBox.Checked && this.secondValueBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.secondValueBox, StringDecoder.Decode("ᒶᓊᓝᓌᓑᒉᒌᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        if (this.storeSecondBox.Checked && this.secondVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.secondVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        return valid;
    }

    /// <summary>
    /// All fourteen properties are copied, including the contents of disabled boxes, so unticking a
    /// group keeps its entries in the step.
    /// </summary>
    public void SaveToStep(RegexMatchStep step)
    {
        step.Source = this.sourceBox.Text;
        step.Expression = this.expressionBox.Text;
        step.StoreResult = this.storeResultBox.Checked;
        step.ResultVariable = this.resultVarBox.Text;
        step.StoreFirst = this.storeFirstBox.Checked;
        step.FirstValue = this.firstValueBox.Text;
        step.FirstVariable = this.firstVarBox.Text;
        step.StoreSecond = this.storeSecondBox.Checked;
        step.SecondKey = this.secondKeyBox.Text;
        step.SecondValue = this.secondValueBox.Text;
        step.SecondVariable = this.secondVarBox.Text;
        step.FirstFlag = this.firstFlagBox.Checked;
        step.SecondFlag = this.secondFlagBox.Checked;
        step.ThirdFlag = this.thirdFlagBox.Checked;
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

    /// <summary>
    /// Mirrors SaveToStep field for field, so loading and then saving leaves the step unchanged.
    /// </summary>
    public void UpdateContents()
    {
        this.sourceBox.Text = this.step.Source;
        this.expressionBox.Text = this.step.Expression;
        this.storeResultBox.Checked = this.step.StoreResult;
        this.resultVarBox.Text = this.step.ResultVariable;
        this.storeFirstBox.Checked = this.step.StoreFirst;
        this.firstValueBox.Text = this.step.FirstValue;
        this.firstVarBox.Text = this.step.FirstVariable;
        this.storeSecondBox.Checked = this.step.StoreSecond;
        this.secondKeyBox.Text = this.step.SecondKey;
        this.secondValueBox.Text = this.step.SecondValue;
        this.secondVarBox.Text = this.step.SecondVariable;
        this.firstFlagBox.Checked = this.step.FirstFlag;
        this.secondFlagBox.Checked = this.step.SecondFlag;
        this.thirdFlagBox.Checked = this.step.ThirdFlag;
    }

    #endregion

    private void OnStoreFirstChecked(object sender, EventArgs e)
    {
        firstValueBox.Enabled = storeFirstBox.Checked;
        firstVarBox.Enabled = storeFirstBox.Checked;
    }

    private void OnStoreSecondChecked(object sender, EventArgs e)
    {
        // All three second-group controls follow storeSecondBox together, matching the three
        // checks that apply when it is ticked.
        secondKeyBox.Enabled = storeSecondBox.Checked;
        secondValueBox.Enabled = storeSecondBox.Checked;
        secondVarBox.Enabled = storeSecondBox.Checked;
    }

    private void OnStoreResultChecked(object sender, EventArgs e)
    {
        resultVarBox.Enabled = storeResultBox.Checked;
    }
}
