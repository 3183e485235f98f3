/// <summary>
/// Logger contract with an open call, an open-state query, message writing and disposal.
/// </summary>
public interface ILogger
{
  #region Methods
  void OpenLogger();
  bool IsLoggerOpen{ get; }
  void LogMessage(string message);
  void Dispose();
  #endregion // Methods
}
