/*
 * Three ints and a short Track, 14 bytes of fields padded to 16 by int alignment.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciStatusParams
{
    // Fields
    public int Callback;
    public int Return;
    public int Item;
    public short Track;
}
