/*
 * Two ints then three string pointers; on 64-bit DeviceType starts at offset 8 with no padding.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciOpenParams
{
    // Fields
    public int Callback;
    public int DeviceId;
    public string DeviceType;
    public string ElementName;
    public string Alias;
}
