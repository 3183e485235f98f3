/*
 * Two shorts then one embedded PointFixed, twelve bytes; Points holds a single point inline.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PolyCurve
{
    // Fields
    public short Type;
    public short PointCount;
    public PointFixed Points;
}
