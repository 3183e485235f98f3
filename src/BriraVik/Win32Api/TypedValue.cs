/*
 * Twelve-byte native record of three ints: Type at 0, Flags at 4, Value at 8.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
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
