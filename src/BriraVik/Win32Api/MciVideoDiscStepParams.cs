/*
 * Callback and Frames as two ints, eight bytes, matching AnimationStepParams field for field.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciVideoDiscStepParams
{
    // Fields
    public int Callback;
    public int Frames;
}
