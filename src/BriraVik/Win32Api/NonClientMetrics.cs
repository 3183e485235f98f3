/*
 * Ints and five embedded 60-byte LogFonts in declared order, 340 bytes with no padding, since
 * every member is int-aligned.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct NonClientMetrics
{
    // Fields
    public int Size;
    public int BorderWidth;
    public int ScrollWidth;
    public int ScrollHeight;
    public int CaptionWidth;
    public int CaptionHeight;
    public LogFont CaptionFont;
    public int SmallCaptionWidth;
    public int SmallCaptionHeight;
    public LogFont SmallCaptionFont;
    public int MenuWidth;
    public int MenuHeight;
    public LogFont MenuFont;
    /// <summary>
    /// StatusFont and MessageFont follow MenuFont directly, at offsets 220 and 280.
    /// </summary>
    public LogFont StatusFont;
    public LogFont MessageFont;
}
