/*
 * A 32-byte RegionDataHeader then a single byte Buffer at offset 32, padded to 36.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct RegionData
{
    // Fields
    public RegionDataHeader Header;
    public byte Buffer;
}
