/*
 * An embedded IntegerPair followed by an int Slot, twelve bytes with no padding.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ItemSlot
{
    // Fields
    public IntegerPair Item;
    public int Slot;
}
