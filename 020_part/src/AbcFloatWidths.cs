using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Three doubles, each 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct AbcFloatWidths
{
    // Fields
    public double A;
    public double B;
    public double C;
}
