/*
 * On 64-bit, padding before Window and before Icon puts Tip at offset 40, making 104 bytes; Tip
 * holds up to 63 ANSI characters inline.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct NotifyIconData
{
    // Fields
    public int Size;
    public IntPtr Window;
    public int Id;
    public int Flags;
    public int CallbackMessage;
    public IntPtr Icon;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string Tip;
}
