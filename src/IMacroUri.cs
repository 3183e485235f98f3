/// <summary>
/// Identifies a macro by repository, folder and name, and can test itself for equality with another
/// IMacroUri.
/// </summary>
public interface IMacroUri
{
  #region Properties
  IMacroRepository Repository{ get; }
  string Folder{ get; }
  string Name{ get; }

  #endregion // Properties
  
  #region Methods
  bool IsEqualUri( IMacroUri u);
  #endregion // Methods
}
