/*
 * An int Size then the shorts Function and Parameters, eight bytes in sequential layout.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MetaRecord
{
    // Fields
    public int Size;
    public short Function;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public short Parameters;
}
