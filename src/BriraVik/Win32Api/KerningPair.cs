/*
 * Two shorts sharing one four-byte slot, then the int KernAmount, eight bytes in all.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct KerningPair
{
    // Fields
    public short First;
    public short Second;
    public int KernAmount;
}
