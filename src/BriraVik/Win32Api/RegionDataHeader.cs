using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Bounds is an embedded Rect following four ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct RegionDataHeader
{
    // Fields
    public int Size;
    public int Type;
    public int Count;
    public int RegionSize;
    public Rect Bounds;
}
