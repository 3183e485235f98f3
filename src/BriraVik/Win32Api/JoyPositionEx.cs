/*
 * Native record of ints only, so no padding is inserted and each field sits at four times its
 * position.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Thirteen ints, 52 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct JoyPositionEx
{
    // Fields
    public int Size;
    public int Flags;
    public int X;
    public int Y;
    public int Z;
    public int R;
    public int U;
    public int V;
    public int Buttons;
    public int ButtonNumber;
    public int PointOfView;
    public int Reserved1;
    /// <summary>
    /// Reserved2 is the thirteenth field, at offset 48.
    /// </summary>
    public int Reserved2;
}
