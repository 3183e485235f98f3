/*
 * Three ints, three shorts, eight single bytes and a closing short, 28 bytes with no trailing
 * padding.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DeviceInfo
{
    // Fields
    public int Size;
    public int Type;
    public int Flags;
    public short VendorId;
    public short ProductId;
    public short Version;
    /// <summary>
    /// The eight byte fields run from offset 18 to 25, so InterfaceCount follows at offset 26 and
    /// stays short-aligned.
    /// </summary>
    public byte DeviceClass;
    public byte SubClass;
    public byte Protocol;
    public byte Port;
    public byte Speed;
    public byte Status;
    public byte Address;
    public byte Configuration;
    public short InterfaceCount;
}
