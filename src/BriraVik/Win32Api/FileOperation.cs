/*
 * A window handle, Function marshalled as a four-byte unsigned value, string pointers for paths
 * and title, and a short Flags; offsets depend on pointer width.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct FileOperation
{
    // Fields
    public IntPtr Window;
    [MarshalAs(UnmanagedType.U4)]
    public int Function;
    public string From;
    public string To;
    /// <summary>
    /// Flags is a short, so two bytes of padding follow it before the int AnyOperationsAborted.
    /// </summary>
    public short Flags;
    public int AnyOperationsAborted;
    public IntPtr NameMappings;
    public string ProgressTitle;
}
