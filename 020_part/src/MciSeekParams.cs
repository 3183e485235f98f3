using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Callback, then the target position.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MciSeekParams
{
    // Fields
    public int Callback;
    public int To;
}
