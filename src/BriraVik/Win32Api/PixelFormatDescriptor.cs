/*
 * Two shorts, an int Flags, twenty single-byte fields and three int masks, 40 bytes with no
 * padding since the byte run ends on a four-byte boundary.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PixelFormatDescriptor
{
    // Fields
    public short Size;
    public short Version;
    public int Flags;
    /// <summary>
    /// The twenty byte fields fill offsets 8 to 27, starting here.
    /// </summary>
    public byte PixelType;
    public byte ColorBits;
    public byte RedBits;
    public byte RedShift;
    public byte GreenBits;
    public byte GreenShift;
    public byte BlueBits;
    public byte BlueShift;
    public byte AlphaBits;
    public byte AlphaShift;
    public byte AccumBits;
    public byte AccumRedBits;
    public byte AccumGreenBits;
    public byte AccumBlueBits;
    public byte AccumAlphaBits;
    public byte DepthBits;
    public byte StencilBits;
    public byte AuxBuffers;
    public byte LayerType;
    public byte Reserved;
    /// <summary>
    /// LayerMask starts at offset 28, so the three masks need no padding.
    /// </summary>
    public int LayerMask;
    public int VisibleMask;
    public int DamageMask;
}
