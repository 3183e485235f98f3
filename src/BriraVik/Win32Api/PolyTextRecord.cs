/*
 * Three ints, a Text pointer, Options, a Rect and Widths as an int; offsets after Length depend on
 * pointer width.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PolyTextRecord
{
    // Fields
    public int X;
    public int Y;
    public int Length;
    public string Text;
    public int Options;
    public Rect Rectangle;
    public int Widths;
}
