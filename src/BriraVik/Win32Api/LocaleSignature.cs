/*
 * Native record of three inline int arrays, eight ints and 32 bytes, with no padding; each array
 * assigned must have its SizeConst length.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Three fields in declaration order.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct LocaleSignature
{
    // Fields
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
    public int[] UnicodeSubset;
    /// <summary>
    /// DefaultCodePages starts at offset 16.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
    public int[] DefaultCodePages;
    /// <summary>
    /// SupportedCodePages starts at offset 24.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
    public int[] SupportedCodePages;
}
