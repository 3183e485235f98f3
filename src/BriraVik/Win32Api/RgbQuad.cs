/*
 * Four bytes stored Blue, Green, Red, Reserved, so blue is the lowest-addressed byte.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct RgbQuad
{
    // Fields
    public byte Blue;
    public byte Green;
    public byte Red;
    public byte Reserved;
}
