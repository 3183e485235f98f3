/*
 * The five fields of MciOpenParams in the same order plus Style and a ParentWindow handle; the
 * size depends on pointer width.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct OverlayOpenParams
{
    // Fields
    public int Callback;
    public int DeviceId;
    public string DeviceType;
    public string ElementName;
    public string Alias;
    public int Style;
    public IntPtr ParentWindow;
}
