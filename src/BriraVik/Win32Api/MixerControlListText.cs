/*
 * Two ints then a 64-byte inline ANSI Name holding up to 63 characters, 72 bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerControlListText
{
    // Fields
    public int Param1;
    public int Param2;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
    public string Name;
}
