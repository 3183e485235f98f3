/*
 * Three bytes in Blue, Green, Red order, three bytes with no padding.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct RgbTriple
{
    // Fields
    public byte Blue;
    public byte Green;
    public byte Red;
}
