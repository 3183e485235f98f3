/*
 * Two ints, First then Second, eight bytes, embedded as the Item field of ItemSlot.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct IntegerPair
{
    // Fields
    public int First;
    public int Second;
}
