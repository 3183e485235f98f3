/*
 * Two ints, Callback then Frames, in an eight-byte sequential layout for native interop.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct AnimationStepParams
{
    // Fields
    public int Callback;
    public int Frames;
}
