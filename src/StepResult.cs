/*
 * Mutable result of one step's Execute: an outcome status, an exit code that starts at -1, a
 * message and an exception, which starts null. Every property is a plain get and set, so a step
 * fills in whichever parts apply.
 */
using System;


public partial class StepResult
{
  #region Fields
  private System.Exception error = null;
  private int exitCode = -1;
  private string message = StringDecoder.Decode("");
  #endregion // Fields

  #region Constructors
  public StepResult()
  {
  }
  #endregion // Constructors
  
  #region Properties
  public OutcomeStatus ResultCode
  {
    get{ return resultCode; }
    set{ resultCode = value; }
  }
  
  public int ExitCode
  {
    get{ return exitCode; }
    set{ exitCode = value; }
  }
  
  public string Message
  {
    get{ return message; }
    set{ message = value; }
  }
  
  public System.Exception Error
  {
    get{ return error; }
    set{ error = value; }
  }
  #endregion // Properties
}
