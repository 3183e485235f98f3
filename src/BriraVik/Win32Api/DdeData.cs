/*
 * Six shorts then Value, a single inline byte; the 13 bytes of fields are padded to 14 by short
 * alignment.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DdeData
{
    // Fields
    public short Unused;
    public short Response;
    public short Release;
    public short Reserved;
    public short AckRequired;
    public short Format;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public byte[] Value;
}
