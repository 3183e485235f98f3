/*
 * Callback, a FileName string pointer and a Rect, matching OverlayLoadParams field for field.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct OverlaySaveParams
{
    // Fields
    public int Callback;
    public string FileName;
    public Rect Rectangle;
}
