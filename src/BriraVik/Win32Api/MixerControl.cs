/*
 * Five ints, inline ANSI names of 16 and 64 bytes and two inline six-int arrays, 148 bytes when
 * marshalled with no padding.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerControl
{
    // Fields
    public int StructSize;
    public int ControlId;
    public int ControlType;
    public int ControlFlags;
    public int MultipleItems;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string ShortName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string Name;
    /// <summary>
    /// Bounds begins at offset 100, directly after the two inline name buffers, and Metrics follows
    /// at 124.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
    public int[] Bounds;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
    public int[] Metrics;
}
