/*
 * Two ints, an embedded IntPoint and two shorts, 20 bytes; the shorts share the last four-byte
 * slot.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct GlyphMetrics
{
    // Fields
    public int BlackBoxX;
    public int BlackBoxY;
    public IntPoint GlyphOrigin;
    public short CellIncrementX;
    public short CellIncrementY;
}
