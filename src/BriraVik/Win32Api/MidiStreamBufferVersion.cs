/*
 * Twelve-byte native record of three ints with no padding: Version at 0, ManufacturerId at 4,
 * OemVersion at 8.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MidiStreamBufferVersion
{
    // Fields
    public int Version;
    public int ManufacturerId;
    public int OemVersion;
}
