/*
 * Eight ints, 32 bytes; the first six match the leading fields of CodeRecord and StatisticsRecord
 * in name and order.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct IntervalRecord
{
    // Fields
    public int Size;
    public int Flags;
    public int Type;
    public int Count;
    public int Offset;
    public int Length;
    public int Start;
    public int End;
}
