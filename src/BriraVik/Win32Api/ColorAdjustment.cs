/*
 * Native record for marshalling; every field is 16-bit, so sequential layout adds no padding and
 * each offset is twice the field's position.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Twelve 16-bit fields, 24 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct ColorAdjustment
{
    // Fields
    public short Size;
    public short Flags;
    public short Illuminant;
    public short RedGamma;
    public short GreenGamma;
    public short BlueGamma;
    public short ReferenceBlack;
    public short ReferenceWhite;
    /// <summary>
    /// Example: Contrast, the ninth field, sits at offset 16.
    /// </summary>
    public short Contrast;
    public short Brightness;
    public short Colorfulness;
    public short RedGreenTint;
}
