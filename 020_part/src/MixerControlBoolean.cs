using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// A single int value.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MixerControlBoolean
{
    // Fields
    public int Value;
}
