using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Callback followed by a frame count.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct AnimationStepParams
{
    // Fields
    public int Callback;
    public int Frames;
}
