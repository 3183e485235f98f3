using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// StructSize is placed before the tempo value.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MidiTempo
{
    // Fields
    public int StructSize;
    public int Tempo;
}
