/*
 * Six ints then Code, an inline two-byte ANSI buffer holding one character plus its terminator;
 * the 26 bytes of fields pad to 28.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct CodeRecord
{
    // Fields
    public int Size;
    public int Flags;
    public int Type;
    public int Count;
    public int Offset;
    public int Length;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=2)]
    public string Code;
}
