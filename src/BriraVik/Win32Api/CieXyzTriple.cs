/*
 * Three CieXyz values, Red, Green and Blue, laid out back to back in that order.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct CieXyzTriple
{
    // Fields
    public CieXyz Red;
    public CieXyz Green;
    public CieXyz Blue;
}
