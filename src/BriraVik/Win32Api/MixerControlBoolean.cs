/*
 * A single int Value in a four-byte struct, laid out like MixerControlSigned.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerControlBoolean
{
    // Fields
    public int Value;
}
