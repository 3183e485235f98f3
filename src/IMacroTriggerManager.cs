/// <summary>
/// Keeps trigger registrations for macros: add them, update them given the macro's previous URI,
/// delete them by URI, clear them or dispose of the manager.
/// </summary>
public interface IMacroTriggerManager
{
  #region Methods
  void UpdateMacroTriggers( IMacro macroObject, IMacroUri previousMacroUri);
  void AddNewMacroTriggers( IMacro macroObject);
  void DeleteMacroTriggers( IMacroUri macroUri);
  void Clear();
  void Dispose();
  #endregion // Methods
}
