/*
 * Contract for one macro step: editor flags, fixed identity and display data, and failure
 * handling. Execute runs the step against an IExecutionContext and returns a StepResult.
 * CreateStepEditControl builds its editor, Save and Load persist it under an XmlElement and Clone
 * copies it.
 */
using System.Drawing;
using System.Xml;
using System.Xml.XPath;


public interface IStep
{
  #region Properties
  bool FunctionalitySupported
  {
    get;
  }
  
  bool Enabled{ get; set; }
  bool Breakpoint{ get; set; }
  int Indent{ get; set; }
  /// <summary>
  /// Text colour is stored as an ARGB integer.
  /// </summary>
  int TextColorInArgb{ get; set; }
  
  // Do not make these as static members so that classes inheriting from Step are forced to implement these.
  int UniqueId
  {
    get;
  }
  
  string TemplateId
  {
    get;
  }
  
  string Title
  {
    get;
  }
  
  string QuickHelpText
  {
    get;
  }
  
  string Summary
  {
    get;
  }
  
  Icon Icon
  {
    get;
  }
  
  /// <summary>
  /// Failure handling is a FailureActionType plus a goto target and a variable name and value, all
  /// kept as settable strings.
  /// </summary>
  FailureActionType FailureAction{ get; set; }
  string OnFailureGoto{ get; set; }
  string OnFailureVariableName{ get; set; }
  string OnFailureVariableValue{ get; set; }
  #endregion // Properties
  
  #region Methods
  void Save( System.Xml.XmlElement root);
  void Load( System.Xml.XmlElement root);
  StepResult Execute( IExecutionContext executionContext);
  IStepEditControl CreateStepEditControl( IVariableContainer args);
  IStep Clone();
  #endregion // Methods
}
