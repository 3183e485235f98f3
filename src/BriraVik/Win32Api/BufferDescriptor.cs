/*
 * Four ints then a pointer-sized Buffer: 24 bytes on 64-bit, 20 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct BufferDescriptor
{
    // Fields
    public int Size;
    public int Flags;
    public int Type;
    public int Length;
    public IntPtr Buffer;
}
