using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Two ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct IntegerPair
{
    // Fields
    public int First;
    public int Second;
}
