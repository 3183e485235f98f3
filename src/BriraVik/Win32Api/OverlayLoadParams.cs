/*
 * Callback, a FileName string pointer and an embedded Rect, laid out like OverlaySaveParams.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct OverlayLoadParams
{
    // Fields
    public int Callback;
    public string FileName;
    public Rect Rectangle;
}
