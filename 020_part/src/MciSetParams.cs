using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MciSetParams
{
    // Fields
    public int Callback;
    public int TimeFormat;
    public int Audio;
}
