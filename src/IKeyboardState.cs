/*
 * Read-only keyboard state passed to IMacro.Execute: magic-key deletion and length, a reset flag
 * and the key currently held down.
 */
using System.Windows.Forms;


public interface IKeyboardState
{
  #region Properties
  bool DeleteMagicKeys
  {
    get;
  }
  
  int MagicKeysLength
  {
    get;
  }
  
  bool ResetKeyboardState
  {
    get;
  }
  
  Keys CurrentDownKey
  {
    get;
  }

  #endregion // Properties
  
  #region Methods
  #endregion // Methods
}
