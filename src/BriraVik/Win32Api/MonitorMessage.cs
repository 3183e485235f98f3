/*
 * Ints and handles followed by an embedded 44-byte DdeMessageHookData, 88 bytes on 64-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MonitorMessage
{
    // Fields
    public int Size;
    public IntPtr TargetWindow;
    public int Time;
    public IntPtr Task;
    public int Message;
    public int WParam;
    public int LParam;
    public DdeMessageHookData HookData;
}
