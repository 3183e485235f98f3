/*
 * Ints interleaved with four string fields, each marshalled as a pointer, so the layout and size
 * depend on pointer width.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct GcpResults
{
    // Fields
    public int StructSize;
    public string OutString;
    public int Order;
    public int Dx;
    public int CaretPosition;
    public string Class;
    public string Glyphs;
    public int GlyphCount;
    public int MaxFit;
}
