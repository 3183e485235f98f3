/*
 * Ints and pointer-sized fields alternate so that no padding is needed on 64-bit, giving 72 bytes
 * there and 48 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MonitorLink
{
    // Fields
    public int Size;
    public int Time;
    public IntPtr Task;
    public int Established;
    public int NoData;
    public IntPtr Service;
    public IntPtr Topic;
    public IntPtr Item;
    public int Format;
    public int Server;
    public IntPtr ServerConversation;
    public IntPtr ClientConversation;
}
