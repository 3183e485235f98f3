/*
 * Five ints, 20 bytes, the same size in 32-bit and 64-bit processes since no field is
 * pointer-sized.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct EventMessage
{
    // Fields
    public int Message;
    public int ParamLow;
    public int ParamHigh;
    public int Time;
    public int Window;
}
