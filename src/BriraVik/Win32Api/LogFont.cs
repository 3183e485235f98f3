/*
 * Five ints, eight single-byte attributes and FaceName as an inline 32-byte array, 60 bytes with
 * no padding.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct LogFont
{
    // Fields
    public int Height;
    public int Width;
    public int Escapement;
    public int Orientation;
    public int Weight;
    public byte Italic;
    public byte Underline;
    public byte StrikeOut;
    public byte CharSet;
    public byte OutPrecision;
    public byte ClipPrecision;
    public byte Quality;
    public byte PitchAndFamily;
    /// <summary>
    /// FaceName starts at offset 28 and holds raw bytes, so text goes in and out through an
    /// explicit encoding and must fit 32 bytes including any terminator.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public byte[] FaceName;
}
