using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// A single int.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MidiSongPosition
{
    // Fields
    public int SongPointerPosition;
}
