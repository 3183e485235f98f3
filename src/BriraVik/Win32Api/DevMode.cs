/*
 * A fixed-size settings block: two inline 32-byte ANSI name buffers, runs of shorts and a few
 * ints, 124 bytes when marshalled with no pointer fields.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DevMode
{
    // Fields
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    public string DeviceName;
    /// <summary>
    /// DeviceName fills offsets 0 to 31, at most 31 characters plus a terminator, so this short
    /// starts at offset 32 and Fields at 40.
    /// </summary>
    public short SpecVersion;
    public short DriverVersion;
    public short Size;
    public short DriverExtra;
    public int Fields;
    public short Orientation;
    public short PaperSize;
    public short PaperLength;
    public short PaperWidth;
    public short Scale;
    public short Copies;
    public short DefaultSource;
    public short PrintQuality;
    public short Color;
    public short Duplex;
    public short YResolution;
    public short TrueTypeOption;
    public short Collate;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    public string FormName;
    /// <summary>
    /// FormName spans offsets 70 to 101, so LogPixels lands at 102 and BitsPerPixel at the aligned
    /// offset 104.
    /// </summary>
    public short LogPixels;
    public int BitsPerPixel;
    public int PixelsWidth;
    public int PixelsHeight;
    public int DisplayFlags;
    public int DisplayFrequency;
}
