/*
 * Twelve-byte native record; CieXyzTriple embeds three of these, so a field added here shifts
 * every later offset there.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CieXyz
{
    // Fields
    public int X;
    public int Y;
    public int Z;
}
