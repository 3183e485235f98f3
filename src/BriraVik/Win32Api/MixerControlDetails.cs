/*
 * Six ints, StructSize first, giving a 24-byte layout that is the same in 32-bit and 64-bit
 * processes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerControlDetails
{
    // Fields
    public int StructSize;
    public int ControlId;
    public int Channels;
    public int Item;
    public int DetailsSize;
    public int Details;
}
