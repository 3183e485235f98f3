/*
 * Two shorts sharing the slot at offset 0, an int DriverVersion, then a ProductName string
 * pointer.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MidiInDeviceCaps
{
    // Fields
    public short ManufacturerId;
    public short ProductId;
    public int DriverVersion;
    public string ProductName;
}
