/*
 * Version and EntryCount shorts, then one inline four-byte PaletteEntry, eight bytes in all.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct LogPalette
{
    // Fields
    public short Version;
    public short EntryCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public PaletteEntry[] Entry;
}
