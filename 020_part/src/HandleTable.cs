using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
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
