/*
 * An embedded LogFont, two inline byte name arrays, four ints, a four-byte VendorId, Culture and
 * an embedded Panose; 196 bytes when marshalled.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ExtLogFont
{
    // Fields
    public LogFont LogFont;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
    public byte[] FullName;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
    public byte[] Style;
    public int Version;
    public int StyleSize;
    public int Match;
    public int Reserved;
    /// <summary>
    /// VendorId takes the four raw bytes at offset 172, so Culture stays int-aligned at 176 and
    /// Panose begins at 180.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
    public byte[] VendorId;
    public int Culture;
    public Panose Panose;
}
