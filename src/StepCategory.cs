/// <summary>
/// A named group of steps with its icon; both are fixed by the constructor.
/// </summary>
public class StepCategory : IStepCategory
{
  #region Fields
  private readonly string category;
  private readonly System.Drawing.Icon icon;
  #endregion // Fields

  #region Constructors
  public StepCategory( string category, System.Drawing.Icon icon)
  {
    this.category = category;
    this.icon = icon;
  }
  #endregion // Constructors

  #region Properties
  public string Category
  {
    get{ return category; }
  }

  public System.Drawing.Icon Icon
  {
    get{ return icon; }
  }
  #endregion // Properties
}
