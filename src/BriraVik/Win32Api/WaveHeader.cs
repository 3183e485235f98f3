/*
 * A Data string pointer then seven ints; 40 bytes on 64-bit after padding to pointer alignment, 32
 * on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct WaveHeader
{
    // Fields
    public string Data;
    public int BufferLength;
    public int BytesRecorded;
    public int User;
    public int Flags;
    public int Loops;
    public int Next;
    public int Reserved;
}
