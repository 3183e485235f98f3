/*
 * Two ints followed by an embedded eight-byte PointFixed Start, 16 bytes in all.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PolygonHeader
{
    // Fields
    public int Size;
    public int Type;
    public PointFixed Start;
}
