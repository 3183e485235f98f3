/*
 * A single int Value, four bytes, laid out like MixerControlUnsigned.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerControlSigned
{
    // Fields
    public int Value;
}
