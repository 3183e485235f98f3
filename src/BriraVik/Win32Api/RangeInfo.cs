/*
 * Two bytes then an int Length, which alignment moves to offset 4, eight bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct RangeInfo
{
    // Fields
    public byte Type;
    public byte Flags;
    public int Length;
}
