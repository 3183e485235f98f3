/*
 * An embedded 60-byte LogFont followed by inline byte arrays of 64 and 32 bytes, 156 bytes in
 * total.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct EnumLogFont
{
    // Fields
    public LogFont LogFont;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
    public byte[] FullName;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public byte[] Style;
}
