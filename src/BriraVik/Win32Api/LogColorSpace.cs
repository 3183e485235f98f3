/*
 * Five ints, an embedded CieXyzTriple and three gamma ints, then FileName as an inline 260-byte
 * ANSI buffer holding up to 259 characters plus a terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct LogColorSpace
{
    // Fields
    public int Signature;
    public int Version;
    public int Size;
    public int ColorSpaceType;
    public int Intent;
    public CieXyzTriple Endpoints;
    public int GammaRed;
    public int GammaGreen;
    public int GammaBlue;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
    public string FileName;
}
