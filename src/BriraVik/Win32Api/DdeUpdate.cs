/*
 * Six shorts then Data as a single inline byte, 13 bytes rounded up to 14 by short alignment; Ack
 * is the second short, at offset 2.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DdeUpdate
{
    // Fields
    public short Unused;
    public short Ack;
    public short Release;
    public short Reserved;
    public short AckRequired;
    public short Format;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public byte[] Data;
}
