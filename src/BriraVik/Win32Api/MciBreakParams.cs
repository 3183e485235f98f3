/*
 * Two ints then the pointer-sized BreakWindow, 16 bytes on 64-bit and twelve on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciBreakParams
{
    // Fields
    public int Callback;
    public int VirtualKey;
    public IntPtr BreakWindow;
}
