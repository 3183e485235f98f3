/*
 * Three ints followed by the int Parameters, 16 bytes in sequential layout.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MidiEvent
{
    // Fields
    public int DeltaTime;
    public int StreamId;
    public int Event;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public int Parameters;
}
