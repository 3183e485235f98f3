/*
 * Four four-byte FixedPoint values in the order M11, M12, M21, M22, 16 bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct Matrix2
{
    // Fields
    public FixedPoint M11;
    public FixedPoint M12;
    public FixedPoint M21;
    public FixedPoint M22;
}
