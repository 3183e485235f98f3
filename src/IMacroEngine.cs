/// <summary>
/// Central engine contract: it exposes the main-thread message sink and the step factory, finds
/// macros by path or by repository location, runs macros by IMacroUri and controls all running
/// macros together.
/// </summary>
public interface IMacroEngine
{
  #region Properties
  IMainThread MainAppThread
  {
    get;
  }
  IStepFactory StepFactory{ get; }
  #endregion // Properties
  
  #region Methods
  IMacro GetMacroByPath( string macroPath);
  bool MacroExists( IMacroRepository rep, string folder, string name);
  void ExecuteMacro( IMacroUri macroUri);
  void ExecuteMacro( IMacroUri macroUri, IKeyboardState args);
  void UpdateMacroTriggers( IMacro macroObject, IMacroUri previousMacroUri);
  void StopAllRunningMacros();
  void AbortAllRunningMacros();
  void SuspendAllRunningMacros();
  void ResumeAllPausedMacros();
  #endregion // Methods
}
