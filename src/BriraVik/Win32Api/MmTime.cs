/*
 * Two ints, Type then Value, eight bytes in sequential layout.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MmTime
{
    // Fields
    public int Type;
    public int Value;
}
