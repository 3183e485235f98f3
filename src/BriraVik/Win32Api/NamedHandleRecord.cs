/*
 * Two string pointers and a handle, then six ints; on 64-bit that is 24 bytes plus 24, 48 in all.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct NamedHandleRecord
{
    // Fields
    public string Name;
    public string Description;
    public IntPtr Handle;
    public int Size;
    public int Flags;
    public int Type;
    public int Count;
    public int Offset;
    public int Length;
}
