/*
 * Nine ints plus the shorts Planes and BitCount, which share one four-byte slot, in declared
 * order; the struct marshals to 40 bytes with no padding.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct BitmapInfoHeader
{
    // Fields
    public int Size;
    public int Width;
    public int Height;
    public short Planes;
    public short BitCount;
    public int Compression;
    public int SizeImage;
    public int XPelsPerMeter;
    public int YPelsPerMeter;
    public int ColorsUsed;
    public int ColorsImportant;
}
