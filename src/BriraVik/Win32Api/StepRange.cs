/*
 * Twelve-byte native record of ints: Minimum at 0, Maximum at 4, Step at 8.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct StepRange
{
    // Fields
    public int Minimum;
    public int Maximum;
    public int Step;
}
