/*
 * Two ints X and Y, eight bytes, embedded in several other structs here.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct IntPoint
{
    // Fields
    public int X;
    public int Y;
}
