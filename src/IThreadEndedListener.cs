/*
 * Callback that receives the IMacroThread whose execution has ended.
 */
using System.Windows.Forms;


public interface IThreadEndedListener
{
  #region Properties
  #endregion // Properties
  
  #region Methods
  void ThreadEnded( IMacroThread thread);
  #endregion // Methods
}
