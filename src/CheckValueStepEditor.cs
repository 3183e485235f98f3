/*
 * Edits a CheckValueStep. The constructor loads the step into the controls and offers the defined
 * variables to the value and variable boxes. ValidateContents flags every missing required field
 * in one pass, and ApplyChanges writes back to the shared step only when that pass succeeds. Some
 * fields are required only when a checkbox is ticked or when type index 3 is chosen. The change
 * handlers enable or disable the matching controls so the form follows the same rules.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class CheckValueStepEditor : UserControl, IStepEditControl
{
    private IContainer components;
    private CheckBox boolStyleBox;
    private ErrorProvider errorProvider;
    private Label label4;
    private Label label1;
    private Label label2;
    private ComboBox typeBox;
    private CheckBox storeResultBox;
    private ComboBox resultVarBox;
    private Label label3;
    private CheckBox storeFirstBox;
    private ComboBox firstVarBox;
    private readonly CheckValueStep step;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public CheckValueStepEditor(CheckValueStep step, IVariableContainer args)
    {
        InitializeComponent();

        this.step = step;
        UpdateContents();

        sourceBox.InitWithArgs(args.DefinedVariables);
        firstValueBox.InitWithArgs(args.DefinedVariables);
        formatBox.InitWithArgs(args.DefinedVariables);
        foreach (string varName in args.DefinedVariables.Keys)
        {
            // The marked name is built once per variable and added to both variable combo boxes,
            // so they offer the same entries.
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
        // SaveToStep writes to the clone, not to this.step, and no validation runs. The template
        // can therefore hold values that ValidateContents would reject.
        CheckValueStep clone = (CheckValueStep)this.step.Clone();
        this.SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        // Errors are cleared first and no rule returns early, so fixing one field and validating
        // again removes only that field's icon.
        bool valid = true;

        /* Clear errors */
        this.errorProvider.Clear();

        // Unlike the variable checks, this check applies no Trim, so a source made only of spaces
        // passes.
        if (this.sourceBox.Text.Length == 0)
        {
            this.errorProvider.SetError(this.sourceBox, StringDecoder.Decode("ᒽᓎᓡᓝᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // The format is required only while type index 3 is selected, which is the same index that
        // enables formatBox. With any other type an empty format passes.
        if (this.typeBox.SelectedIndex == 3 && this.formatBox.Text.Length == 0)
        {
            this.errorProvider.SetError(this.formatBox, StringDecoder.Decode("ᒭᓎᓕᓒᓖᓒᓝᓎᓛᓜᒉᓊᓛᓎᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        if (this.storeResultBox.Checked && this.resultVarBox.Text.Trim().Length == 0)
        {
            this.errorProvider.SetError(this.resultVarBox, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            valid = false;
        }

        // When storeFirstBox is ticked, both the value and the variable are required. If both are
        // empty, two separate errors are set.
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

    public void SaveToStep(CheckValueStep step)
    {
        // Every field is copied whether or not its control is enabled. A value typed before a box
        // was unticked therefore stays in the step.
        step.Source = this.sourceBox.Text;
        step.Type = this.typeBox.SelectedIndex;
        step.StoreResult = this.storeResultBox.Checked;
        step.ResultVariable = this.resultVarBox.Text;
        step.StoreFirst = this.storeFirstBox.Checked;
        step.FirstValue = this.firstValueBox.Text;
        step.FirstVariable = this.firstVarBox.Text;
        step.NumberFormat = this.formatBox.Text;
        step.IsBoolString = this.boolStyleBox.Checked;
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
        // Assigning an index that typeBox has no item for throws, so step.Type must fit the list.
        this.typeBox.SelectedIndex = this.step.Type;
        this.storeResultBox.Checked = this.step.StoreResult;
        this.resultVarBox.Text = this.step.ResultVariable;
        this.storeFirstBox.Checked = this.step.StoreFirst;
        this.firstValueBox.Text = this.step.FirstValue;
        this.firstVarBox.Text = this.step.FirstVariable;
        this.formatBox.Text = this.step.NumberFormat;
        this.boolStyleBox.Checked = this.step.IsBoolString;
    }

    #endregion

    private void OnTypeBoxIndexChanged(object sender, EventArgs e)
    {
        // Keeps label4, formatBox and boolStyleBox usable only for type index 3, matching the
        // format rule in ValidateContents.
        if (typeBox.SelectedIndex == 3)
        {
            label4.Enabled = true;
            formatBox.Enabled = true;
            boolStyleBox.Enabled = true;
        }
        else
        {
            label4.Enabled = false;
            formatBox.Enabled = false;
            boolStyleBox.Enabled = false;
        }
    }

    private void OnStoreFirstChecked(object sender, EventArgs e)
    {
        // Both first-value controls follow the checkbox together, which mirrors the paired checks
        // in ValidateContents.
        firstValueBox.Enabled = storeFirstBox.Checked;
        firstVarBox.Enabled = storeFirstBox.Checked;
    }

    private void OnStoreResultChecked(object sender, EventArgs e)
    {
        resultVarBox.Enabled = storeResultBox.Checked;
    }
}
