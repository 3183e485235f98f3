/*
 * A 40-byte BitmapInfoHeader followed by a single four-byte RgbQuad, 44 bytes in all.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct BitmapInfo
{
    // Fields
    public BitmapInfoHeader Header;
    public RgbQuad Colors;
}
