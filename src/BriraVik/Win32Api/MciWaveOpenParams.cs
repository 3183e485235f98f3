/*
 * The fields of MciOpenParams in the same order followed by an int BufferSeconds; the string
 * fields are pointers, so the size varies with platform.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciWaveOpenParams
{
    // Fields
    public int Callback;
    public int DeviceId;
    public string DeviceType;
    public string ElementName;
    public string Alias;
    public int BufferSeconds;
}
