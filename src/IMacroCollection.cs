/*
 * An enumerable set of macros that can be looked up, or tested for existence, by repository,
 * folder and name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;


public interface IMacroCollection : IEnumerable
{
  #region Methods
  IMacro GetMacro( IMacroRepository rep, string folder, string name);
  bool MacroExists( IMacroRepository rep, string folder, string name);
  #endregion // Methods
}
