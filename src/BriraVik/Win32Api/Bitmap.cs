/*
 * Four ints, the shorts Planes and BitsPerPixel sharing one four-byte slot, then the int Bits, so
 * the struct is 24 bytes with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct Bitmap
{
    // Fields
    public int Type;
    public int Width;
    public int Height;
    public int WidthBytes;
    public short Planes;
    public short BitsPerPixel;
    public int Bits;
}
