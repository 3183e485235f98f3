/*
 * Four shorts then Data as one inline byte; the nine bytes of fields are padded to ten by short
 * alignment.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DdePoke
{
    // Fields
    public short Unused;
    public short Release;
    public short Reserved;
    public short Format;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public byte[] Data;
}
