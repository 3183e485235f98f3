/*
 * Six ints then StyleEntry, an inline array of one int, 28 bytes, identical in 32-bit and 64-bit
 * processes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ExtLogPen
{
    // Fields
    public int PenStyle;
    public int Width;
    public int BrushStyle;
    public int Color;
    public int Hatch;
    public int EntryCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public int[] StyleEntry;
}
