/*
 * Three doubles in declared order, 24 bytes, laid out sequentially for native interop.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct AbcFloatWidths
{
    // Fields
    public double A;
    public double B;
    public double C;
}
