/*
 * An int Culture followed by ten single-byte fields; the 14 bytes of data are padded to 16 by int
 * alignment, the byte fields filling offsets 4 to 13.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct Panose
{
    // Fields
    public int Culture;
    public byte FamilyType;
    public byte SerifStyle;
    public byte Weight;
    public byte Proportion;
    public byte Contrast;
    public byte StrokeVariation;
    public byte ArmStyle;
    public byte Letterform;
    public byte Midline;
    public byte XHeight;
}
