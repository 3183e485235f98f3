/*
 * Field attribute that tags a field with a FieldKind and an XML node name. Both are set in the
 * constructor and cannot be changed, and AttributeUsage allows it at most once per field.
 */
using System;


[AttributeUsage( AttributeTargets.Field, AllowMultiple= false ) ]
public partial class SerializedFieldAttribute : Attribute
{
  #region Fields
  private readonly string xmlNodeName;
  #endregion // Fields
  
  #region Constructors
  public SerializedFieldAttribute( FieldKind fieldType, string xmlNodeName)
  {
    this.xmlNodeName = xmlNodeName;
    this.fieldType = fieldType;
  }
  #endregion // Constructors
  
  #region Properties
  public FieldKind FieldType
  {
    get{ return fieldType; }
  }
  
  public string XmlNodeName
  {
    get{ return xmlNodeName; }
  }
  #endregion // Properties
}
