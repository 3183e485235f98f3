/// <summary>
/// Immutable pair of strings set once by the constructor; IMacroRepository.EnumerateMacroNames
/// returns a linked list of them.
/// </summary>
public class StringPair
{
  #region Fields
  private readonly string first;
  private readonly string second;
  #endregion // Fields

  #region Constructors
  public StringPair(string first, string second)
  {
    this.first = first;
    this.second = second;
  }
  #endregion // Constructors
  
  #region Properties
  public string First
  {
    get{ return first; }
  }
  
  public string Second
  {
    get{ return second; }
  }
  #endregion // Properties
}
