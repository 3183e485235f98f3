public partial class MacroMessageEventArgs
{
  #region Types
  public enum MessageType
  {
    ADD_NEW_MACRO,
    DELETE_MACRO,
    RENAME_MACRO,
    UPDATE_MACRO_EXECUTION_STATUS
  }
  #endregion // Types

  #region Fields
  private readonly MessageCode code;
  #endregion // Fields
}
