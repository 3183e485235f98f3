using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// A single int marked as an inline array.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct HandleTable
{
    // Fields
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public int Handles;
}
