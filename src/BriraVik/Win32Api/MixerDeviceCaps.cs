/*
 * Two shorts, DriverVersion, a 32-byte inline ANSI ProductName, then the ints Support and
 * Destinations, 48 bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerDeviceCaps
{
    // Fields
    public short ManufacturerId;
    public short ProductId;
    public int DriverVersion;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    public string ProductName;
    public int Support;
    public int Destinations;
}
