/*
 * A lone int Value in a four-byte struct, the same layout as MixerControlBoolean.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerControlUnsigned
{
    // Fields
    public int Value;
}
