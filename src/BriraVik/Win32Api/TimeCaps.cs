/*
 * Two ints, PeriodMinimum then PeriodMaximum, eight bytes in sequential layout.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct TimeCaps
{
    // Fields
    public int PeriodMinimum;
    public int PeriodMaximum;
}
