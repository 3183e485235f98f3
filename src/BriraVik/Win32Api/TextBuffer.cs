/*
 * An int, a byte and a 253-byte inline ANSI Text of up to 252 characters, 258 bytes padded to 260.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct TextBuffer
{
    // Fields
    public int Length;
    public byte Flags;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=253)]
    public string Text;
}
