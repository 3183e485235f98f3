/*
 * Two ints, StructSize then Tempo; Marshal.SizeOf of this struct is 8.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MidiTempo
{
    // Fields
    public int StructSize;
    public int Tempo;
}
