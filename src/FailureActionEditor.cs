using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// User Control to manage failure action
/// </summary>
public partial class FailureActionEditor : UserControl
{
    #region Constructor & Destructor
    /// <summary>
    /// Constructor
    /// </summary>
    public FailureActionEditor()
    {
        // Start on the first failure action with the goto/variable panel hidden, so the form is
        // consistent before any settings are assigned.
        InitializeComponent();
        _ddlFailureAction.SelectedIndex = 0;
        _pnlGotoStep.Visible = false;
        _ddlVarName.MouseDown += OnVariableBoxMouseDown;
        _txtOnFailureValue.MouseDown += OnVariableBoxMouseDown;
    }
    #endregion

    #region Public methods

    /// <summary>
    /// Loads the variable names into the controls
    /// </summary>
    /// <param name="values">Reference Values</param>
    public void LoadVariables(Dictionary<string, string> values)
    {
        // Clearing first keeps repeated loads from adding duplicate names; the same dictionary
        // also feeds both value editors below.
        _ddlVarName.Items.Clear();
        foreach (string key in values.Keys)
            _ddlVarName.Items.Add(StringDecoder.Decode("ᒍ") + key + StringDecoder.Decode("ᒍ"));
        _txtOnFailureValue.SetValues(values);
        _ctlGoStepName.SetValues(values);
    }

    #endregion
    #region Event Handlers

    /// <summary>
    /// Event Handler to handle selection change
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="e">EventArgs</param>
    private void OnFailureActionSelectedIndexChanged(object sender, EventArgs e)
    {
        // Relies on the combo item order matching the FailureActionType numeric values; reordering
        // either breaks this mapping.
        switch (_ddlFailureAction.SelectedIndex)
        {
            // Both actions share the outer panel; only the inner editor differs.
            case ((int)FailureActionType.GoToStep):
            case ((int)FailureActionType.SetVariable):
                _pnlGotoStep.Visible = true;
                if (_ddlFailureAction.SelectedIndex == ((int)FailureActionType.GoToStep))
                {
                    _ctlGoStepName.Visible = true;
                    _panelSetVarValue.Visible = false;
                }
                else
                {
                    _ctlGoStepName.Visible = false;
                    _panelSetVarValue.Visible = true;
                }
                break;
            // Any other action needs no extra input, so every sub-editor is hidden.
            default:
                _pnlGotoStep.Visible = false;
                _ctlGoStepName.Visible = false;
                _panelSetVarValue.Visible = false;
                break;
        }
    }

    /// <summary>
    /// A click puts the caret in the box clicked. The two boxes sit at the same place in their
    /// halves, so Mono takes a quick click on one after a click on the other for a double click,
    /// which would leave the focus where it was.
    /// </summary>
    private void OnVariableBoxMouseDown(object sender, MouseEventArgs e)
    {
        ((Control)sender).Focus();
    }
    #endregion
    #region Properties
    private IStep _step;

    /// <summary>
    /// The step whose failure action is edited
    /// </summary>
    public IStep Step
    {
        get
        {
            return _step;
        }
        set
        {
            _step = value;
            // A null value resets the form to the first action and shows the placeholder instead
            // of clearing the fields.
            if (_step == null)
            {
                _ddlFailureAction.SelectedIndex = 0;
                _pnlGotoStep.Visible = false;
                _ctlGoStepName.Visible = false;
                _panelSetVarValue.Visible = false;
                _pnlPlaceholder.Visible = true;
            }
            else
                this.RefreshControls();
        }
    }
    #endregion
    #region Control update

    /// <summary>
    /// Update the controls
    /// </summary>
    public void RefreshControls()
    {
        // Nothing to show until settings are assigned.
        if (_step == null)
            return;
        // The enum value is used directly as the combo index, which also fires the selection
        // handler and updates panel visibility.
        _ddlFailureAction.SelectedIndex = (int)_step.FailureAction;
        _ctlGoStepName.Text = _step.OnFailureGoto;
        _ddlVarName.Text = _step.OnFailureVariableName;
        _txtOnFailureValue.Text = _step.OnFailureVariableValue;
    }

    /// <summary>
    /// Writes the controls back into the settings
    /// </summary>
    public void SaveSettings()
    {
        if (_step == null)
            return;
        _step.FailureAction = (FailureActionType)_ddlFailureAction.SelectedIndex;
        _step.OnFailureGoto = _ctlGoStepName.Text;
        _step.OnFailureVariableName = _ddlVarName.Text;
        _step.OnFailureVariableValue = _txtOnFailureValue.Text;
    }
    #endregion

}
