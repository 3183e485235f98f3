/*
 * Three ints Style, Color and Hatch, twelve bytes, identical in 32-bit and 64-bit processes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct LogBrush
{
    // Fields
    public int Style;
    public int Color;
    public int Hatch;
}
