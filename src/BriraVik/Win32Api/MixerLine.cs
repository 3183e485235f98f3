/*
 * Ten ints, inline 16- and 64-byte ANSI names and an embedded 48-byte MixerLineTarget, 168 bytes
 * in all.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerLine
{
    // Fields
    public int StructSize;
    public int Destination;
    public int Source;
    public int LineId;
    public int LineFlags;
    public int User;
    public int ComponentType;
    public int Channels;
    public int Connections;
    public int Controls;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
    public string ShortName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string Name;
    /// <summary>
    /// Target starts at offset 120, after the ten ints and both name buffers.
    /// </summary>
    public MixerLineTarget Target;
}
