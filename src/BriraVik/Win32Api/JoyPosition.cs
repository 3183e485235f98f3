/*
 * Sixteen-byte native record: X, Y and Z at offsets 0, 4 and 8, and Buttons at 12.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Four ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct JoyPosition
{
    // Fields
    public int X;
    public int Y;
    public int Z;
    public int Buttons;
}
