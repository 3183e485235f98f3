using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// With two-byte packing, the int Size follows the short Type at offset 2, 14 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
public struct BitmapFileHeader
{
    // Fields
    public short Type;
    public int Size;
    public short Reserved1;
    public short Reserved2;
    public int OffBits;
}
