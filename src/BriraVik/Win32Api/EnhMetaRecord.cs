/*
 * Type and Size ints followed by Parameters, an inline array of one int, twelve bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct EnhMetaRecord
{
    // Fields
    public int Type;
    public int Size;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public int[] Parameters;
}
