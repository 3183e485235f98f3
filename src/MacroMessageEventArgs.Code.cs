public partial class MacroMessageEventArgs
{
  #region Types
  public enum MessageType
  {
    ADD_NEW_MACRO,
    DELETE_MACRO,
    RENAME_MACRO,
    /// <summary>
    /// UPDATE_MACRO_EXECUTION_STATUS is the type that UpdateStatusOnMainWindow sends, with the
    /// status text and the progress level.
    /// </summary>
    UPDATE_MACRO_EXECUTION_STATUS
  }
  #endregion // Types

  #region Fields
  private readonly MessageType code;
  /// <summary>
  /// Both old-location fields start as empty strings rather than null, so a message that is not a
  /// rename still returns text.
  /// </summary>
  private string oldFolder = "";
  private string oldName = "";
  #endregion // Fields

  #region Properties
  /// <summary>
  /// Where a renamed macro was before the rename.
  /// </summary>
  public string OldFolder
  {
    get{ return oldFolder; }
    set{ oldFolder = value; }
  }

  public string OldName
  {
    get{ return oldName; }
    set{ oldName = value; }
  }
  #endregion // Properties
}
