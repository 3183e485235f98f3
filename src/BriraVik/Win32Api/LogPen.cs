using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Width is an embedded IntPoint of two ints, so Color sits at offset 12.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct LogPen
{
    // Fields
    public int Style;
    public IntPoint Width;
    public int Color;
}
