/// <summary>
/// A named step category with its icon.
/// </summary>
public interface IStepCategory
{
  #region Properties
  string Category{ get; }
  System.Drawing.Icon Icon{ get; }
  #endregion // Properties
}
