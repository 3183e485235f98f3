/*
 * An int, two shorts sharing one four-byte slot, then an int, twelve bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct SecurityQualityOfService
{
    // Fields
    public int Length;
    public short ImpersonationLevel;
    public short ContextTrackingMode;
    public int EffectiveOnly;
}
