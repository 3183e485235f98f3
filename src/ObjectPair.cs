/// <summary>
/// Immutable pair of two untyped objects set once by the constructor. Nothing checks for null, and
/// callers cast First and Second back to the types they need.
/// </summary>
public class ObjectPair
{
  #region Fields
  private readonly object first;
  private readonly object second;
  #endregion // Fields

  #region Constructors
  public ObjectPair( object first, object second)
  {
    this.first = first;
    this.second = second;
  }
  #endregion // Constructors
  
  #region Properties
  public object First
  {
    get{ return first; }
  }
  
  public object Second
  {
    get{ return second; }
  }
  #endregion // Properties
}
