using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Rectangle is an embedded Rect that follows Edge.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct AppBarData
{
    // Fields
    public int Size;
    public IntPtr Window;
    public int CallbackMessage;
    public int Edge;
    public Rect Rectangle;
    public int Param;
}
