/*
 * Begins with the same eleven fields and 40-byte layout as BitmapInfoHeader, then adds four int
 * masks, a colour-space type, an embedded CieXyzTriple and three gamma ints.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct BitmapV4Header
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
    /// <summary>
    /// The four masks start at offset 40, directly after the fields shared with BitmapInfoHeader.
    /// </summary>
    public int RedMask;
    public int GreenMask;
    public int BlueMask;
    public int AlphaMask;
    public int ColorSpaceType;
    public CieXyzTriple Endpoints;
    public int GammaRed;
    public int GammaGreen;
    public int GammaBlue;
}
