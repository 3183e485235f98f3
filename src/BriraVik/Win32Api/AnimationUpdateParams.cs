/*
 * Callback, an embedded 16-byte Rect and a pointer-sized DeviceContext; on 64-bit, padding aligns
 * the pointer to offset 24.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct AnimationUpdateParams
{
    // Fields
    public int Callback;
    public Rect Rectangle;
    public IntPtr DeviceContext;
}
