/*
 * Mixes ints, pointer-sized handles and an embedded 36-byte ConversationContext, so field offsets
 * and total size differ between 32-bit and 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ConversationInfo
{
    // Fields
    public int Size;
    /// <summary>
    /// On 64-bit, four bytes of padding after Size place User at offset 8.
    /// </summary>
    public IntPtr User;
    public IntPtr Partner;
    public IntPtr ServicePartner;
    public IntPtr ServiceRequest;
    public IntPtr Topic;
    public IntPtr Item;
    public int Format;
    public int Type;
    public int Status;
    public int State;
    public int LastError;
    public IntPtr ConversationList;
    public ConversationContext Context;
    public IntPtr Window;
    public IntPtr PartnerWindow;
}
