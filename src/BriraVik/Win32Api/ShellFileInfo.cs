/*
 * A handle, two ints and inline ANSI buffers of 260 and 80 bytes; 360 bytes on 64-bit after
 * padding, 352 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ShellFileInfo
{
    // Fields
    public IntPtr Icon;
    public int IconIndex;
    public int Attributes;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
    public string DisplayName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
    public string TypeName;
}
