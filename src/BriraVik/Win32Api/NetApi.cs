/*
 * Declares static P/Invoke entry points into the Windows Netapi32 library, each returning the
 * native call's int status code. Query methods hand back an unmanaged buffer address through an
 * IntPtr argument; the caller reads the records from that address with Marshal and then releases
 * it with BufferFree. The remaining methods send managed strings or a struct by reference. Methods
 * with CharSet.Unicode pass strings as UTF-16, while those without it pass no strings, only
 * pointers.
 */
using System;
#region Using directives

using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;

#endregion

/// <summary>
/// Abstract with a protected parameterless constructor, so it cannot be created directly and only
/// groups the static declarations.
/// </summary>
public abstract class NetApi
{
    // Methods
    protected NetApi() {}
    /// <summary>
    /// The buffer is the address that a query returned through its buffer argument.
    /// </summary>
    [DllImport("Netapi32", EntryPoint="NetApiBufferFree", CallingConvention=CallingConvention.Winapi)]
    public static extern int BufferFree(IntPtr buffer);
    /// <summary>
    /// Passing IntPtr.Zero as serverName queries the local computer; the time-of-day record arrives
    /// through buffer.
    /// </summary>
    [DllImport("Netapi32", EntryPoint="NetRemoteTOD", CallingConvention=CallingConvention.Winapi)]
    public static extern int RemoteTimeOfDay(IntPtr serverName, out IntPtr buffer);
    /// <summary>
    /// Both passwords go as UTF-16 strings, while domain and user names are raw pointers, so the
    /// caller supplies already-marshalled text or IntPtr.Zero.
    /// </summary>
    [DllImport("Netapi32", EntryPoint="NetUserChangePassword", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Unicode)]
    public static extern int ChangePassword(IntPtr domainName, IntPtr userName, string oldPassword, string newPassword);
    /// <summary>
    /// preferredMaxLength caps the buffer size; entriesRead gives how many records were returned
    /// and totalEntries how many exist.
    /// </summary>
    [DllImport("Netapi32", EntryPoint="NetUserGetGroups", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Unicode)]
    public static extern int GetGroups(IntPtr serverName, string userName, int level, ref IntPtr buffer, int preferredMaxLength, ref int entriesRead, ref int totalEntries);
    /// <summary>
    /// level selects which record layout is written to the buffer.
    /// </summary>
    [DllImport("Netapi32", EntryPoint="NetUserGetInfo", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Unicode)]
    public static extern int GetUserInfo(IntPtr serverName, string userName, int level, ref IntPtr buffer);
    /// <summary>
    /// Takes the same arguments as GetGroups plus flags, placed just before buffer.
    /// </summary>
    [DllImport("Netapi32", EntryPoint="NetUserGetLocalGroups", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Unicode)]
    public static extern int GetLocalGroups(IntPtr serverName, string userName, int level, int flags, ref IntPtr buffer, int preferredMaxLength, ref int entriesRead, ref int totalEntries);
    [DllImport("Netapi32", EntryPoint="NetWkstaGetInfo", CallingConvention=CallingConvention.Winapi)]
    public static extern int GetWorkstationInfo(IntPtr serverName, int level, out IntPtr buffer);
    [DllImport("Netapi32", EntryPoint="NetWkstaUserGetInfo", CallingConvention=CallingConvention.Winapi)]
    public static extern int GetWorkstationUserInfo(IntPtr reserved, int level, out IntPtr buffer);
    /// <summary>
    /// The struct is passed by reference; on failure parameterError identifies the field that was
    /// rejected.
    /// </summary>
    [DllImport("netapi32", EntryPoint="NetUserAdd", CallingConvention=CallingConvention.Winapi)]
    public static extern int AddUser(IntPtr serverName, int level, ref UserInfo buffer, ref int parameterError);
    /// <summary>
    /// buffer is passed by reference, so native code receives the address of the caller's
    /// SingleCount value.
    /// </summary>
    [DllImport("netapi32", EntryPoint="NetLocalGroupDelMembers", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Unicode)]
    public static extern int DeleteLocalGroupMembers(string serverName, string groupName, int level, ref SingleCount buffer, int totalEntries);
    /// <summary>
    /// resumeHandle starts at IntPtr.Zero; the value written back lets a later call continue the
    /// enumeration.
    /// </summary>
    [DllImport("netapi32", EntryPoint="NetLocalGroupGetMembers", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Unicode)]
    public static extern int GetLocalGroupMembers(string serverName, string groupName, int level, out IntPtr buffer, int preferredMaxLength, out int entriesRead, out int totalEntries, ref IntPtr resumeHandle);
}
