/// <summary>
/// Kind of a serialized field. No field carries SerializedFieldAttribute yet, so no kind is named.
/// </summary>
public enum FieldKind
{
}

public partial class SerializedFieldAttribute
{
  #region Fields
  private readonly FieldKind fieldType;
  #endregion // Fields
}
