/// <summary>
/// Catalogue entry for a step type: its id, title, category and icon.
/// </summary>
public interface IStepInfo
{
  #region Properties
  int UniqueId{ get; }
  string Title{ get; }
  string Category{ get; }
  System.Drawing.Icon Icon { get; }
  #endregion // Properties
  
  #region Methods
  #endregion // Methods
}
