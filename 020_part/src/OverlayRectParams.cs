using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Rectangle is embedded by value.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct OverlayRectParams
{
    // Fields
    public int Callback;
    public ListNode Rectangle;
}
