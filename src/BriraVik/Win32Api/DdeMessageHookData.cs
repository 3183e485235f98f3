/*
 * Three ints and an inline array of eight ints, Data, making 44 bytes with no pointers.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DdeMessageHookData
{
    // Fields
    public int Low;
    public int High;
    public int DataSize;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
    public int[] Data;
}
