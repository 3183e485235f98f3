/*
 * Three ints then five pointer-sized fields; on 64-bit, padding after Time puts Task at offset 16.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MonitorConversation
{
    // Fields
    public int Size;
    public int Connect;
    public int Time;
    public IntPtr Task;
    public IntPtr Service;
    public IntPtr Topic;
    public IntPtr ClientConversation;
    public IntPtr ServerConversation;
}
