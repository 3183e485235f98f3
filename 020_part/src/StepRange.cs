using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct StepRange
{
    // Fields
    public int Minimum;
    public int Maximum;
    public int Step;
}
