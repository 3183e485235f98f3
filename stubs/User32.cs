// Stand-in for the Windows user32 calls behind the keyboard hook and the window triggers. This
// machine has no user32: a hook is kept with a handle of its own and is never called (no system
// keys reach it), window messages get ids of their own, and no window has a title or class.
using System;
using System.Collections.Generic;
using System.Text;

public static class User32
{
    public delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

    private static readonly Dictionary<IntPtr, HookProc> hooks = new Dictionary<IntPtr, HookProc>();
    private static readonly Dictionary<string, uint> messages = new Dictionary<string, uint>();
    private static int nextHandle = 1;

    public static IntPtr SetWindowsHookEx(int hookType, HookProc callback, IntPtr module, int threadId)
    {
        lock (hooks)
        {
            IntPtr handle = new IntPtr(nextHandle++);
            hooks.Add(handle, callback);
            return handle;
        }
    }

    public static bool UnhookWindowsHookEx(IntPtr hook)
    {
        lock (hooks)
        {
            return hooks.Remove(hook);
        }
    }

    public static IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr wParam, IntPtr lParam)
    {
        return IntPtr.Zero;
    }

    /// <summary>
    /// Registered message ids start at 0xC000, one per name, as on Windows.
    /// </summary>
    public static uint RegisterWindowMessage(string name)
    {
        lock (messages)
        {
            uint id;
            if (!messages.TryGetValue(name, out id))
            {
                id = (uint)(0xC000 + messages.Count);
                messages.Add(name, id);
            }
            return id;
        }
    }

    public static int GetWindowText(IntPtr window, StringBuilder text, int maxCount)
    {
        return 0;
    }

    public static int GetClassName(IntPtr window, StringBuilder text, int maxCount)
    {
        return 0;
    }
}
