/*
 * Four bytes in the order Red, Green, Blue, Flags, unlike RgbQuad, which stores Blue first.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PaletteEntry
{
    // Fields
    public byte Red;
    public byte Green;
    public byte Blue;
    public byte Flags;
}
