using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Apart from Owner, every field is held as an int.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct BrowseInfo
{
    // Fields
    public IntPtr Owner;
    public int Root;
    public int DisplayName;
    public int Title;
    public int Flags;
    public int Callback;
    public int Param;
    public int Image;
}
