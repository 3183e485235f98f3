/*
 * Two shorts X and Y, four bytes in all.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ShortPoint
{
    // Fields
    public short X;
    public short Y;
}
