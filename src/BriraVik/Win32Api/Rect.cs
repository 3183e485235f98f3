/*
 * Four ints Left, Top, Right and Bottom, 16 bytes, embedded in many of the structs here.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct Rect
{
    // Fields
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
