/*
 * A pointer-sized Handle and an int Value; on 64-bit, padding rounds the 12 bytes up to 16.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct HandleValue
{
    // Fields
    public IntPtr Handle;
    public int Value;
}
