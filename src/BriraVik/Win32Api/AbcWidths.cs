/*
 * Three ints A, B and C laid out sequentially, twelve bytes for native interop.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct AbcWidths
{
    // Fields
    public int A;
    public int B;
    public int C;
}
