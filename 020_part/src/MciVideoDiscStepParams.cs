using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Callback, then a frame count.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MciVideoDiscStepParams
{
    // Fields
    public int Callback;
    public int Frames;
}
