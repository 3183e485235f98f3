using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Flags and Image are ints; every other field is pointer-sized.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct BrowseInfo
{
    // Fields
    public IntPtr Owner;
    public IntPtr Root;
    public IntPtr DisplayName;
    public IntPtr Title;
    public int Flags;
    public IntPtr Callback;
    public IntPtr Param;
    public int Image;
}
