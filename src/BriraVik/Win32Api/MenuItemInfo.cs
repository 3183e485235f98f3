/*
 * Five ints, three handles, ItemData, a TypeData string pointer and Length; on 64-bit, padding
 * before SubMenu and before TypeData gives 72 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MenuItemInfo
{
    // Fields
    public int Size;
    public int Mask;
    public int Type;
    public int State;
    public int Id;
    public IntPtr SubMenu;
    public IntPtr CheckedBitmap;
    public IntPtr UncheckedBitmap;
    public int ItemData;
    public string TypeData;
    public int Length;
}
