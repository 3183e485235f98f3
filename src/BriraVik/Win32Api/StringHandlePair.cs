/*
 * Two pointer-sized handles, Service then Topic, 16 bytes on 64-bit and eight on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct StringHandlePair
{
    // Fields
    public IntPtr Service;
    public IntPtr Topic;
}
