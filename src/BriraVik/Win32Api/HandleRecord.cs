/*
 * Three ints then two handles; on 64-bit, padding after Type puts FirstHandle at offset 16, for 32
 * bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct HandleRecord
{
    // Fields
    public int Size;
    public int Flags;
    public int Type;
    public IntPtr FirstHandle;
    public IntPtr SecondHandle;
}
