/*
 * Four ints, Callback, From, To and Speed, 16 bytes, the same layout as AnimationPlayParams.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciVideoDiscPlayParams
{
    // Fields
    public int Callback;
    public int From;
    public int To;
    public int Speed;
}
