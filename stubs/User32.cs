// Stand-in for the Windows user32 calls behind the keyboard hook and the window triggers. This
// machine has no user32, so the stand-in keeps the hooks itself and feeds its low-level keyboard
// hooks with the keys it can see: the keys typed into any of this program's windows (a message
// filter on the program's message loop) and the keys that keybd_event sends; each hook is called
// on the thread that set it. No system-wide keys reach it. Window messages get ids of their own,
// and title and class are known for this program's own windows only (the class is the window's
// .NET type name); other windows have neither.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

public static class User32
{
    public delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

    private const int WM_KEYDOWN = 0x0100;
    private const int WM_KEYUP = 0x0101;
    private const int WM_SYSKEYDOWN = 0x0104;
    private const int WM_SYSKEYUP = 0x0105;
    private const int KEYEVENTF_KEYUP = 0x0002;

    private static readonly Dictionary<IntPtr, Hook> hooks = new Dictionary<IntPtr, Hook>();
    private static readonly Dictionary<string, uint> messages = new Dictionary<string, uint>();
    private static int nextHandle = 1;

    public static IntPtr SetWindowsHookEx(int hookType, HookProc callback, IntPtr module, int threadId)
    {
        Hook hook = new Hook(callback);
        IntPtr handle;
        lock (hooks)
        {
            handle = new IntPtr(nextHandle++);
            hooks.Add(handle, hook);
        }
        // Outside the lock: the message loop calls its filters under a lock of its own.
        Application.AddMessageFilter(hook);
        return handle;
    }

    public static bool UnhookWindowsHookEx(IntPtr handle)
    {
        Hook hook;
        lock (hooks)
        {
            if (!hooks.TryGetValue(handle, out hook))
            {
                return false;
            }
            hooks.Remove(handle);
        }
        Application.RemoveMessageFilter(hook);
        return true;
    }

    public static IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr wParam, IntPtr lParam)
    {
        return IntPtr.Zero;
    }

    /// <summary>
    /// Sends a key press (or, with KEYEVENTF_KEYUP in the flags, a key release) to the keyboard
    /// hooks.
    /// </summary>
    public static void keybd_event(byte virtualKey, byte scanCode, int flags, int extraInfo)
    {
        List<Hook> targets;
        lock (hooks)
        {
            targets = new List<Hook>(hooks.Values);
        }
        foreach (Hook hook in targets)
        {
            hook.Call((flags & KEYEVENTF_KEYUP) != 0 ? WM_KEYUP : WM_KEYDOWN, virtualKey, scanCode, flags);
        }
    }

    /// <summary>
    /// A low-level keyboard hook: as a message filter it sees every key message of the program's
    /// windows before they get it, and leaves it to them.
    /// </summary>
    private class Hook : IMessageFilter
    {
        private readonly HookProc proc;
        private readonly Thread thread = Thread.CurrentThread;
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public Hook(HookProc proc)
        {
            this.proc = proc;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYDOWN || m.Msg == WM_SYSKEYUP)
            {
                Call(m.Msg, (int)m.WParam.ToInt64() & 0xFF, 0, 0);
            }
            return false;
        }

        /// <summary>
        /// Hands the key to the hook as a KBDLLHOOKSTRUCT (key, scan code, flags, time, extra
        /// info), on the thread that set the hook.
        /// </summary>
        public void Call(int message, int virtualKey, int scanCode, int flags)
        {
            SendOrPostCallback call = delegate
            {
                IntPtr data = Marshal.AllocHGlobal(24);
                try
                {
                    Marshal.WriteInt32(data, 0, virtualKey);
                    Marshal.WriteInt32(data, 4, scanCode);
                    Marshal.WriteInt32(data, 8, flags);
                    Marshal.WriteInt32(data, 12, Environment.TickCount);
                    Marshal.WriteIntPtr(data, 16, IntPtr.Zero);
                    proc(0, new IntPtr(message), data);
                }
                finally
                {
                    Marshal.FreeHGlobal(data);
                }
            };
            if (context == null || thread == Thread.CurrentThread)
            {
                call(null);
            }
            else
            {
                context.Post(call, null);
            }
        }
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
        Control control = Control.FromHandle(window);
        return CopyText(control == null ? "" : control.Text, text, maxCount);
    }

    public static int GetClassName(IntPtr window, StringBuilder text, int maxCount)
    {
        Control control = Control.FromHandle(window);
        return CopyText(control == null ? "" : control.GetType().Name, text, maxCount);
    }

    /// <summary>
    /// As user32 does: at most maxCount - 1 characters, and the count copied.
    /// </summary>
    private static int CopyText(string value, StringBuilder text, int maxCount)
    {
        text.Length = 0;
        text.Append(value, 0, Math.Min(value.Length, Math.Max(maxCount - 1, 0)));
        return text.Length;
    }
}
