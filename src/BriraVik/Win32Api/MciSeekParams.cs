/*
 * Two ints, Callback then To, eight bytes in sequential layout for native calls.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciSeekParams
{
    // Fields
    public int Callback;
    public int To;
}
