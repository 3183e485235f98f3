/*
 * The same leading layout as EnumLogFont plus a further 32-byte inline Script array, 188 bytes in
 * total; the name arrays are raw bytes, so reading them as text needs an explicit encoding step.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct EnumLogFontEx
{
    // Fields
    public LogFont LogFont;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
    public byte[] FullName;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public byte[] Style;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public byte[] Script;
}
