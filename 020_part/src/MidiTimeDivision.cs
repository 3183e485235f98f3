using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// StructSize is placed before the value.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MidiTimeDivision
{
    // Fields
    public int StructSize;
    public int TimeDivision;
}
