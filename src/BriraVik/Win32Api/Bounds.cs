/*
 * Four ints Left, Top, Right and Bottom, 16 bytes, laid out the same as Rect.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct Bounds
{
    // Fields
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
