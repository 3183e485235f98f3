/*
 * Eleven ints followed by nine single-byte fields; the data ends after offset 52, so the struct
 * pads to 56 bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct TextMetric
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
    /// <summary>
    /// The byte run starts at offset 44, so FirstChar through CharSet occupy offsets 44 to 52.
    /// </summary>
    public byte FirstChar;
    public byte LastChar;
    public byte DefaultChar;
    public byte BreakChar;
    public byte Italic;
    public byte Underlined;
    public byte StruckOut;
    public byte PitchAndFamily;
    public byte CharSet;
}
