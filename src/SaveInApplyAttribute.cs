/*
 * Marker attribute with no data, which can be applied at most once to a field.
 */
using System;


[AttributeUsage( AttributeTargets.Field, AllowMultiple= false ) ]
public class SaveInApplyAttribute : Attribute
{
  #region Constructors
  public SaveInApplyAttribute()
  {
  }
  #endregion // Constructors
}
