/*
 * Ints, the pointer-sized Task and MmioHandle, and four string fields marshalled as pointers, so
 * offsets from Task onward depend on pointer width.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MmioInfo
{
    // Fields
    public int Flags;
    public int IOProcedureCode;
    public int IOProcedure;
    public int ErrorReturn;
    /// <summary>
    /// On 64-bit, Task sits at offset 16 with no padding, right after the four leading ints.
    /// </summary>
    public IntPtr Task;
    public int BufferLength;
    public string Buffer;
    public string Next;
    public string EndRead;
    public string EndWrite;
    public int BufferOffset;
    public int DiskOffset;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
    public int Info;
    public int Reserved1;
    public int Reserved2;
    public IntPtr MmioHandle;
}
