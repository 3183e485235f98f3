/*
 * Lets callers post MacroMessageEventArgs messages to the application's main thread.
 */
using System.Windows.Forms;


public interface IMainThread
{
  #region Properties
  #endregion // Properties
  
  #region Methods
  void SendMessageToMainThread( MacroMessageEventArgs message);
  #endregion // Methods
}
