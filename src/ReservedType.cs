/// <summary>
/// Empty class with only a public parameterless constructor and no state.
/// </summary>
public class ReservedType
{
  #region Constructors
  public ReservedType()
  {
  }
  #endregion // Constructors
}
