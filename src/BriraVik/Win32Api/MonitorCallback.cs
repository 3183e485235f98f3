/*
 * Ints and handles interleaved, an embedded 36-byte ConversationContext, DataSize and an inline
 * eight-int Data array; offsets depend on pointer width.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MonitorCallback
{
    // Fields
    public int Size;
    public int Time;
    public IntPtr Task;
    public int Result;
    public int Type;
    public int Format;
    public IntPtr Conversation;
    public IntPtr FirstString;
    public IntPtr SecondString;
    public IntPtr DataHandle;
    public int Data1;
    public int Data2;
    public ConversationContext Context;
    public int DataSize;
    /// <summary>
    /// Data holds eight ints inline, 32 bytes, the same shape as the Data array in
    /// DdeMessageHookData.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
    public int[] Data;
}
