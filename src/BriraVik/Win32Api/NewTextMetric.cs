/*
 * Repeats TextMetric's eleven ints and nine bytes in the same order, then adds four ints, 72 bytes
 * when marshalled.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct NewTextMetric
{
    // Fields
    public int Height;
    public int Ascent;
    public int Descent;
    public int InternalLeading;
    public int ExternalLeading;
    public int AverageCharWidth;
    public int MaxCharWidth;
    public int Weight;
    public int Overhang;
    public int DigitizedAspectX;
    public int DigitizedAspectY;
    public byte FirstChar;
    public byte LastChar;
    public byte DefaultChar;
    public byte BreakChar;
    public byte Italic;
    public byte Underlined;
    public byte StruckOut;
    public byte PitchAndFamily;
    public byte CharSet;
    /// <summary>
    /// The nine bytes fill offsets 44 to 52, so three padding bytes put Flags at offset 56.
    /// </summary>
    public int Flags;
    public int SizeEm;
    public int CellHeight;
    public int AverageWidth;
}
