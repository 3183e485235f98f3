/*
 * Twenty-byte native record of ints at 4-byte steps: Total at 0, Used 4, Free 8, Reserved 12,
 * Flags 16.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Five ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CounterSet
{
    // Fields
    public int Total;
    public int Used;
    public int Free;
    public int Reserved;
    public int Flags;
}
