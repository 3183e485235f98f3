/*
 * An int Size followed by four shorts gives a twelve-byte sequential layout, so Marshal.SizeOf
 * returns 12.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct BitmapCoreHeader
{
    // Fields
    public int Size;
    public short Width;
    public short Height;
    public short Planes;
    public short BitCount;
}
