/*
 * Two shorts, two ints and BlockAlign as a short, 14 bytes of fields padded to 16.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct WaveFormat
{
    // Fields
    public short FormatTag;
    public short Channels;
    public int SamplesPerSecond;
    public int AverageBytesPerSecond;
    public short BlockAlign;
}
