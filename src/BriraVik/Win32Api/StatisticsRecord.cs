/*
 * Nine ints, 36 bytes; the first six share names and order with CodeRecord and IntervalRecord.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct StatisticsRecord
{
    // Fields
    public int Size;
    public int Flags;
    public int Type;
    public int Count;
    public int Offset;
    public int Length;
    public int Minimum;
    public int Maximum;
    public int Average;
}
