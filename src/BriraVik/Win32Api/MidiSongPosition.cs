/*
 * A single int SongPointerPosition in a four-byte sequential struct.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MidiSongPosition
{
    // Fields
    public int SongPointerPosition;
}
