/*
 * Outline font metrics in one sequential block: an embedded TextMetric, a filler byte, an embedded
 * Panose, many ints, a FontBox Rect, four IntPoints and four name strings. CharSet.Ansi makes
 * those four string fields marshal as pointers to ANSI text, so only the tail of the layout
 * depends on pointer width.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct OutlineTextMetric
{
    // Fields
    public int Size;
    public TextMetric TextMetrics;
    /// <summary>
    /// Filler sits at offset 60, after the 56-byte TextMetric; three padding bytes follow so Panose
    /// starts at 64.
    /// </summary>
    public byte Filler;
    public Panose Panose;
    public int Selection;
    public int Type;
    public int CharSlopeRise;
    public int CharSlopeRun;
    public int ItalicAngle;
    public int EmSquare;
    public int Ascent;
    public int Descent;
    public int LineGap;
    public int CapEmHeight;
    public int XHeight;
    /// <summary>
    /// FontBox spans offsets 124 to 139.
    /// </summary>
    public Rect FontBox;
    public int MacAscent;
    public int MacDescent;
    public int MacLineGap;
    public int MinimumPpem;
    /// <summary>
    /// Each IntPoint holds two ints, so these four fields take 32 bytes.
    /// </summary>
    public IntPoint SubscriptSize;
    public IntPoint SubscriptOffset;
    public IntPoint SuperscriptSize;
    public IntPoint SuperscriptOffset;
    public int StrikeoutSize;
    public int StrikeoutPosition;
    public int UnderscoreSize;
    public int UnderscorePosition;
    /// <summary>
    /// On 64-bit the four string pointers start at the aligned offset 208, giving 240 bytes; on
    /// 32-bit they start at 204, for 220.
    /// </summary>
    public string FamilyName;
    public string FaceName;
    public string StyleName;
    public string FullName;
}
