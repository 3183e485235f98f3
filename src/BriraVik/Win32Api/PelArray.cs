/*
 * Four ints then a short Colors, 18 bytes of fields padded to 20 by int alignment.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PelArray
{
    // Fields
    public int XCount;
    public int YCount;
    public int XExtent;
    public int YExtent;
    public short Colors;
}
