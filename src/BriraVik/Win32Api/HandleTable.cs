using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// A one-entry inline array of object handles.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct HandleTable
{
    // Fields
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public IntPtr[] Handles;
}
