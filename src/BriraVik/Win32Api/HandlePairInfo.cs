/*
 * Two pointer-sized handles then two ints, 24 bytes on 64-bit and 16 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct HandlePairInfo
{
    // Fields
    public IntPtr FirstHandle;
    public IntPtr SecondHandle;
    public int Flags;
    public int Count;
}
