/*
 * Three ints, two handles and a single byte Text; on 64-bit, padding rounds the struct up to 40
 * bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MonitorStringHandle
{
    // Fields
    public int Size;
    public int Action;
    public int Time;
    public IntPtr StringHandle;
    public IntPtr Task;
    public byte Text;
}
