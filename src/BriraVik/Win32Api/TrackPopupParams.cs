using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Exclude is an embedded Rect that follows Size.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct TrackPopupParams
{
    // Fields
    public int Size;
    public Rect Exclude;
}
