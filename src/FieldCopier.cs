/*
 * Uses reflection to copy the values of instance fields marked with SaveInApplyAttribute from one
 * object onto another.
 */
using System;
using System.Reflection;

public class FieldCopier
{
    public static void CopyMarkedFields(object otherObject,
                                        object currObject)
    {
        // Fields are read from the source's runtime type, so currObject must be of that type or
        // SetValue throws, and a null otherObject throws here.
        Type type = otherObject.GetType();
        FieldInfo[] fields = type.GetFields(BindingFlags.NonPublic |
                                                    BindingFlags.Public |
                                                    BindingFlags.Instance);
        Type attributeType = typeof(SaveInApplyAttribute);
        foreach (FieldInfo fieldInfo in fields)
        {
            if (fieldInfo.GetCustomAttributes(attributeType, false).Length > 0)
            {
                // Reference-typed fields end up sharing the same object, because only the
                // reference is copied.
                fieldInfo.SetValue(currObject, fieldInfo.GetValue(otherObject));
            }
        }
    }
}
