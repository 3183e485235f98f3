/*
 * A 12-byte BitmapCoreHeader plus one 3-byte RgbTriple, padded to 16 bytes for int alignment.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct BitmapCoreInfo
{
    // Fields
    public BitmapCoreHeader Header;
    public RgbTriple Colors;
}
