/// <summary>
/// Settable switches for logging as a whole and for step-start, step-success, step-failure and
/// detailed-info messages.
/// </summary>
public interface ILoggingOptions
{
  #region Properties
  bool LoggingEnabled{ get; set; }
  bool LogStepStart{ get; set; }
  bool LogStepSuccess{ get; set; }
  bool LogStepFailure{ get; set; }
  bool LogDetailedInfo{ get; set; }
  #endregion // Properties
}
