/*
 * Two ints, two shorts sharing one slot, DriverVersion and a 32-byte inline ANSI ProductName, 48
 * bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerLineTarget
{
    // Fields
    public int Type;
    public int DeviceId;
    public short ManufacturerId;
    public short ProductId;
    public int DriverVersion;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    public string ProductName;
}
