/*
 * Two shorts, nine ints, two shorts, four ints and a one-element inline short array Entries; 62
 * bytes of fields padded to 64.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DeviceHeader
{
    // Fields
    public short Version;
    public short Revision;
    public int Size;
    public int Flags;
    public int Type;
    public int Width;
    public int Height;
    public int Depth;
    public int Format;
    public int Offset;
    public int Length;
    /// <summary>
    /// Channels and Precision share the four-byte slot at offset 40, keeping Count aligned at 44.
    /// </summary>
    public short Channels;
    public short Precision;
    public int Count;
    public int Capacity;
    public int Position;
    public int Reserved;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
    public short[] Entries;
}
