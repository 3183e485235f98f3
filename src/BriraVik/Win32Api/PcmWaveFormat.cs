/*
 * An embedded 16-byte WaveFormat then the short BitsPerSample at offset 16, padded to 20 bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct PcmWaveFormat
{
    // Fields
    public WaveFormat Format;
    public short BitsPerSample;
}
