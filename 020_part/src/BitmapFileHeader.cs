using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// With sequential layout, the int Size after the short Type is aligned to offset 4.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct BitmapFileHeader
{
    // Fields
    public short Type;
    public int Size;
    public short Reserved1;
    public short Reserved2;
    public int OffBits;
}
