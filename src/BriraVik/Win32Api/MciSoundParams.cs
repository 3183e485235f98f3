/*
 * Callback followed by SoundName, a string marshalled as a pointer rather than inline.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciSoundParams
{
    // Fields
    public int Callback;
    public string SoundName;
}
