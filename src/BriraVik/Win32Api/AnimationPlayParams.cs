/*
 * Four ints in declared order, 16 bytes, with Callback first and Speed last in sequential layout.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct AnimationPlayParams
{
    // Fields
    public int Callback;
    public int From;
    public int To;
    public int Speed;
}
