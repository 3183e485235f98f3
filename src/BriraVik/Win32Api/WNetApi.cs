/*
 * Declares static P/Invoke entry points into the Windows mpr library, each returning the native
 * call's int status code. No CharSet is set, so strings marshal as ANSI, and each StringBuilder
 * argument acts as a caller-sized output buffer whose capacity goes in a paired length or size
 * argument. Enumeration runs OpenEnum, then repeated EnumResource calls, then CloseEnum on the
 * same handle.
 */
using System;
#region Using directives

using System.Runtime.InteropServices;
using System.Text;

namespace BriraVik.Win32Api;

#endregion

/// <summary>
/// Abstract with a protected parameterless constructor, so it cannot be created directly and only
/// groups the static declarations.
/// </summary>
public abstract class WNetApi
{
    // Methods
    protected WNetApi() {}
    [DllImport("mpr", EntryPoint="WNetAddConnection", CallingConvention=CallingConvention.Winapi)]
    public static extern int AddConnection(string remoteName, string password, string localName);
    /// <summary>
    /// netResource is passed by reference, so native code reads the caller's struct in place; flags
    /// is passed through unchanged.
    /// </summary>
    [DllImport("mpr", EntryPoint="WNetAddConnection2", CallingConvention=CallingConvention.Winapi)]
    public static extern int AddConnection2(ref NetResource netResource, string password, string userName, int flags);
    /// <summary>
    /// A nonzero force cancels the connection even when files are open on it.
    /// </summary>
    [DllImport("mpr", EntryPoint="WNetCancelConnection", CallingConvention=CallingConvention.Winapi)]
    public static extern int CancelConnection(string name, int force);
    [DllImport("mpr", EntryPoint="WNetCancelConnection2", CallingConvention=CallingConvention.Winapi)]
    public static extern int CancelConnection2(string name, int flags, int force);
    [DllImport("mpr", EntryPoint="WNetCloseEnum", CallingConvention=CallingConvention.Winapi)]
    public static extern int CloseEnum(IntPtr enumHandle);
    [DllImport("mpr", EntryPoint="WNetConnectionDialog", CallingConvention=CallingConvention.Winapi)]
    public static extern int ConnectionDialog(IntPtr window, int type);
    [DllImport("mpr", EntryPoint="WNetDisconnectDialog", CallingConvention=CallingConvention.Winapi)]
    public static extern int DisconnectDialog(IntPtr window, int type);
    /// <summary>
    /// count and bufferSize are in and out: on return they hold the entries written and, when the
    /// buffer is too small, the size needed.
    /// </summary>
    [DllImport("mpr", EntryPoint="WNetEnumResource", CallingConvention=CallingConvention.Winapi)]
    public static extern int EnumResource(IntPtr enumHandle, ref int count, ref NetResource buffer, ref int bufferSize);
    /// <summary>
    /// length gives the capacity of remoteName in characters, so it should match the
    /// StringBuilder's capacity.
    /// </summary>
    [DllImport("mpr", EntryPoint="WNetGetConnection", CallingConvention=CallingConvention.Winapi)]
    public static extern int GetConnection(string localName, StringBuilder remoteName, ref int length);
    /// <summary>
    /// Writes the provider's extended error code and two pieces of text into buffers sized by the
    /// two int arguments.
    /// </summary>
    [DllImport("mpr", EntryPoint="WNetGetLastError", CallingConvention=CallingConvention.Winapi)]
    public static extern int GetLastError(ref int error, StringBuilder errorBuffer, int errorBufferSize, StringBuilder nameBuffer, int nameBufferSize);
    [DllImport("mpr", EntryPoint="WNetGetUser", CallingConvention=CallingConvention.Winapi)]
    public static extern int GetUser(string name, StringBuilder userName, ref int length);
    /// <summary>
    /// enumHandle receives the handle that EnumResource reads from and CloseEnum releases.
    /// </summary>
    [DllImport("mpr", EntryPoint="WNetOpenEnum", CallingConvention=CallingConvention.Winapi)]
    public static extern int OpenEnum(int scope, int type, int usage, ref NetResource netResource, ref IntPtr enumHandle);
}
