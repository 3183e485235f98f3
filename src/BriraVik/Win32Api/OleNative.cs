/*
 * Declares P/Invoke bindings to ole32 for OLE setup and teardown and for freeing COM task memory.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;

public abstract class OleNative
{
    [DllImport("ole32", EntryPoint = "OleInitialize")]
    public static extern int OleInitialize(nint reserved);

    /// <summary>
    /// Releases memory that was allocated through the COM task allocator.
    /// </summary>
    [DllImport("ole32", EntryPoint = "CoTaskMemFree")]
    public static extern void CoTaskMemFree(nint memory);

    [DllImport("ole32", EntryPoint = "OleUninitialize")]
    public static extern void OleUninitialize();
}
