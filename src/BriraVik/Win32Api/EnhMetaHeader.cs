/*
 * Ints, two embedded Rects, two shorts and two embedded Size pairs, 88 bytes with no padding and
 * no pointer fields.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct EnhMetaHeader
{
    // Fields
    public int Type;
    public int RecordSize;
    public Rect Bounds;
    public Rect Frame;
    public int Signature;
    public int Version;
    public int Bytes;
    public int Records;
    /// <summary>
    /// Handles and Reserved share the four-byte slot at offset 56, so DescriptionLength stays
    /// aligned at 60.
    /// </summary>
    public short Handles;
    public short Reserved;
    public int DescriptionLength;
    public int DescriptionOffset;
    public int PaletteEntries;
    public Size Device;
    public Size Millimeters;
}
