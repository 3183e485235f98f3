/*
 * Twelve-byte native parameter block of ints: Callback at 0, Return at 4, Item at 8.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MciDeviceCapsParams
{
    // Fields
    public int Callback;
    public int Return;
    public int Item;
}
