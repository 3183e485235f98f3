/*
 * An int Callback then an embedded Rect, 20 bytes, the same layout as AnimationRectParams.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct OverlayRectParams
{
    // Fields
    public int Callback;
    public Rect Rectangle;
}
