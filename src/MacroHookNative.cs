/*
 * Declares three entry points in a native library reached through P/Invoke; each returns a bool
 * marshalled from the native result.
 */
using System;
using System.Runtime.InteropServices;

public class MacroHookNative
{
    /// <summary>
    /// hwndToDeliverMessageTo is a window handle handed to native code together with a numeric
    /// request code.
    /// </summary>
    [DllImport("BriraVik.Hook.dll", EntryPoint="InitMessagingProtocol")]
    public static extern bool InitMessagingProtocol(IntPtr hwndToDeliverMessageTo, uint request);
    [DllImport("BriraVik.Hook.dll", EntryPoint="StartWindowListener")]
    public static extern bool StartWindowListener();
    [DllImport("BriraVik.Hook.dll", EntryPoint="ShutdownAllHooks")]
    public static extern bool ShutdownAllHooks();
}
