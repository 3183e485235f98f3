/*
 * Two ints Width and Height, eight bytes, embedded twice in EnhMetaHeader.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct Size
{
    // Fields
    public int Width;
    public int Height;
}
