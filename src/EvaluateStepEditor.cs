using System;
using System.ComponentModel;
using System.Windows.Forms;
using IronPython.Hosting;

using BriraVik.Step;

public partial class EvaluateStepEditor : UserControl, IStepEditControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbVarname;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.Button button2;

    // reference to the macro's context
    private readonly IVariableContainer variableContainer;

    private readonly EvaluateStep step;
    
    // the python scripting interface
    private PythonEngine engine;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose( );
        }
        base.Dispose(disposing);
    }

    public EvaluateStepEditor(EvaluateStep step, IVariableContainer args)
    {
        InitializeComponent( );

        // Save stuff...
        this.step = step;
        // Kept so the variable picker can list the macro's defined variables later.
        this.variableContainer = args;
        // Called before the combobox is filled, so Varname text is set on an empty list and
        // remains as entered.
        this.UpdateContents( );
        
        // Fill Combobox
        foreach (string variablename in args.DefinedVariables.Keys)
        {
            cbVarname.Items.Add(StringDecoder.Decode("ᒍ") +
                variablename + StringDecoder.Decode("ᒍ"));
        }
        this.tbExpression.InitWithArgs(args.DefinedVariables);
    }


    public UserControl UserControl
    {
        get { return this; }            
    }
    

    //
    // Step interface getter
    //
    public IStep Step
    {
        get { return step; }
    }
    

    //
    // Perform a step validity check
    //
    public bool ValidateContents( )
    {
        // Clear old messages
        errorProvider.Clear( );
        bool success = true;

        // Unlike the other editors, a target variable name is always required because the
        // expression result must be stored somewhere.
        if (cbVarname.Text.Trim( ).Length == 0) {
            errorProvider.SetError(cbVarname, StringDecoder.Decode("ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍ"));
            success = false;
        }

        // The expression is checked for macro variable use; that checker sets its own error
        // markers on the shared provider.
        if (! PythonVariableMarkers.TestMacroVariables(tbExpression, errorProvider)) {
            success = false;
        }

        return success;
    }
    

    //
    // save all values in the form to the Step config object
    //
    public void SaveContents(EvaluateStep step)
    {
        step.Evaluate = tbExpression.Text;
        step.Varname = cbVarname.Text;
    }

    //
    // Implementation of IStepEditControl.GetStepTemplateClone( ): the current control values written
    // into a copy, leaving the edited step as it is
    //
    public IStep GetStepTemplateClone( )
    {
        EvaluateStep clone = (EvaluateStep)step.Clone( );
        this.SaveContents(clone);
        return clone;
    }


    //
    // Implementation of IStepEditControl.ApplyChanges( )
    // 
    public bool ApplyChanges( )
    {
        bool success = this.ValidateContents( );
        if (success) {
            this.SaveContents(step);
        }
        return success;
    }


    //
    // initialize all controls for Step data
    // 
    public void UpdateContents( )
    {
        cbVarname.Text = step.Varname;
        tbExpression.Text = step.Evaluate;
    }
    
    //
    // Open a variable selection dialog and paste
    // the variable into variable text box
    //
    private void selectVariable_Click(object sender, EventArgs e)
    {
        // The picker dialog is disposed in finally, so its handle is released even if inserting
        // the text throws.
        VariablePickerForm variableSelectForm = new VariablePickerForm(variableContainer.DefinedVariables);
        try {
            if (variableSelectForm.ShowDialog( ) == DialogResult.OK) {
                // Replaces the current selection, or inserts at the caret when nothing is
                // selected, wrapping the name in the same delimiter as the combobox items.
                tbExpression.TextBox.SelectedText = StringDecoder.Decode("ᒍ") +
                    variableSelectForm.VariableName + StringDecoder.Decode("ᒍ");
            }
        } finally {
            variableSelectForm.Dispose( );
        }
    }
}
