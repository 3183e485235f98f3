/*
 * Two shorts and a byte Flag, five bytes padded to six.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ShortPointFlag
{
    // Fields
    public short X;
    public short Y;
    public byte Flag;
}
