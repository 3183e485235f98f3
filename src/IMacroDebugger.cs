/// <summary>
/// Receives DebugEventArgs notifications and exposes a read-only DebugStepByStep flag.
/// </summary>
public interface IMacroDebugger
{
  #region Methods
  void OnDebugEvent( DebugEventArgs args);
  bool DebugStepByStep
  {
    get;
  }
  #endregion
}
