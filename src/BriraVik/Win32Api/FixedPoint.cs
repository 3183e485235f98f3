/*
 * A short Fraction then a short Value, four bytes, with the fraction first in memory.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct FixedPoint
{
    // Fields
    public short Fraction;
    public short Value;
}
