/*
 * Two shorts and DriverVersion, a 32-byte inline ANSI name, four shorts and an int Support, 52
 * bytes with no padding.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MidiOutDeviceCaps
{
    // Fields
    public short ManufacturerId;
    public short ProductId;
    public int DriverVersion;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    public string ProductName;
    /// <summary>
    /// Technology starts at offset 40, directly after the inline ProductName buffer.
    /// </summary>
    public short Technology;
    public short Voices;
    public short Notes;
    public short ChannelMask;
    public int Support;
}
