/*
 * Message that a macro thread sends to the main thread through IMainThread. The message code and
 * thread id are fixed at construction, and the longer constructor also fixes the macro folder and
 * name. Status, detail, error and output text and a numeric level have setters and can be changed
 * later.
 */
using System;


// This class inherits from EventArgs.
public partial class MacroMessageEventArgs : EventArgs
{
  #region Fields
  private readonly int executingThreadId;
  
  private string macroFolder = StringDecoder.Decode("");
  private string macroName = StringDecoder.Decode("");
  private string statusText = StringDecoder.Decode("");
  private string detailText = StringDecoder.Decode("");
  private string errorText = StringDecoder.Decode("");
  private string outputText = StringDecoder.Decode("");
  /// <summary>
  /// The level has no initializer, so it stays 0 until it is set.
  /// </summary>
  private int level;
  #endregion // Fields
  
  #region Constructors
  /// <summary>
  /// Short form: macroFolder and macroName keep their field initializers, and only the code and
  /// thread id are stored.
  /// </summary>
  public MacroMessageEventArgs( MessageType code,
    int executingThreadId)
  {
    this.code = code;
    this.executingThreadId = executingThreadId;
  }

  /// <summary>
  /// Full form: it also records which macro the message belongs to, and macro folder and name
  /// cannot be changed after this.
  /// </summary>
  public MacroMessageEventArgs( MessageType code,
    int executingThreadId,
    string macroFolder,
    string macroName)
  {
    this.code = code;
    this.executingThreadId = executingThreadId;
    this.macroFolder = macroFolder;
    this.macroName = macroName;
  }
  #endregion // Constructors

  #region Properties
  public MessageType Code
  {
    get{ return code; }
  }
  
  public int ExecutingThreadId
  {
    get{ return executingThreadId; }
  }
  
  public string MacroFolder
  {
    get{ return macroFolder; }
  }
  
  public string MacroName
  {
    get{ return macroName; }
  }
  
  public string StatusText
  {
    get{ return statusText; }
    set{ statusText = value; }
  }
  
  public string DetailText
  {
    get{ return detailText; }
    set{ detailText = value; }
  }

  /// <summary>
  /// The level is a plain int with no range check on set.
  /// </summary>
  public int Level
  {
    get{ return level; }
    set{ level = value; }
  }
  
  /// <summary>
  /// The error and output text have setters that store any value, null included, as given.
  /// </summary>
  public string ErrorText
  {
    get{ return errorText; }
    set{ errorText = value; }
  }
  
  public string OutputText
  {
    get{ return outputText; }
    set{ outputText = value; }
  }
  #endregion // Properties
}
