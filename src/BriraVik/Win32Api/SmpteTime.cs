/*
 * Eight-byte native record made of single bytes, so no padding is inserted between fields.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Six bytes followed by Padding.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct SmpteTime
{
    // Fields
    public byte Hour;
    public byte Minute;
    public byte Second;
    public byte Frame;
    public byte FramesPerSecond;
    public byte Dummy;
    /// <summary>
    /// Padding must hold a two-element array before marshalling; it fills offsets 6 and 7.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
    public byte[] Padding;
}
