/*
 * Twenty-byte native record; with only ints there is no padding, so DataOffset sits at offset 12
 * and Flags at 16.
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
public struct MmioChunkInfo
{
    // Fields
    public int ChunkId;
    public int ChunkSize;
    public int FormType;
    public int DataOffset;
    public int Flags;
}
