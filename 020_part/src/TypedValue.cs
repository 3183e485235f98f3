using System;
using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct TypedValue
{
    // Fields
    public int Type;
    public int Flags;
    public int Value;
}
