/*
 * Editor for one step: a UserControl tied to an IStep, with validate, apply and refresh operations
 * and a template clone of the step.
 */
using System.Windows.Forms;


public interface IStepEditControl
{
  #region Properties
  UserControl UserControl{ get; }
  IStep Step{ get; }
  #endregion // Properties
  
  #region Methods
  bool ApplyChanges();
  bool ValidateContents();
  void UpdateContents();
  IStep GetStepTemplateClone();
  #endregion // Methods
}
