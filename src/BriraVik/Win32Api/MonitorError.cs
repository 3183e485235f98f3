/*
 * Three ints then a Task handle, 24 bytes on 64-bit after padding and 16 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MonitorError
{
    // Fields
    public int Size;
    public int LastError;
    public int Time;
    public IntPtr Task;
}
