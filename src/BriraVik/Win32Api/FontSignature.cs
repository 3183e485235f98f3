/*
 * Two inline int arrays, UnicodeSubset with four elements then CodePageSubset with two, 24 bytes
 * with no pointers.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct FontSignature
{
    // Fields
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
    public int[] UnicodeSubset;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
    public int[] CodePageSubset;
}
