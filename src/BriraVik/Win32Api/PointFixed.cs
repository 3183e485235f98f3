/*
 * Two FixedPoint values, X then Y, each four bytes, for eight bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PointFixed
{
    // Fields
    public FixedPoint X;
    public FixedPoint Y;
}
