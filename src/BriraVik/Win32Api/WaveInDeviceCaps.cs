/*
 * Two shorts, DriverVersion, a 32-byte inline ANSI ProductName, Formats and a short Channels, 46
 * bytes padded to 48.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct WaveInDeviceCaps
{
    // Fields
    public short ManufacturerId;
    public short ProductId;
    public int DriverVersion;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    public string ProductName;
    public int Formats;
    public short Channels;
}
