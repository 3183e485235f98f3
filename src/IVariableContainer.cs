/*
 * Exposes a replaceable string-to-string dictionary of defined variables.
 */
using System.Collections.Generic;


public interface IVariableContainer
{
  #region Properties
  Dictionary<string, string> DefinedVariables
  {
    get;
    set;
  }
  #endregion

  #region Methods
  #endregion
}
