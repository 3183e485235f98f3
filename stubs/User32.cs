// Stand-in for the Windows user32 calls behind the keyboard hook, the window triggers and the
// window steps. This machine has no user32, so the stand-in keeps the hooks itself and feeds its
// low-level keyboard hooks with the keys it can see: the keys typed into any of this program's
// windows (a message filter on the program's message loop) and the keys that keybd_event sends;
// each hook is called on the thread that set it. No system-wide keys reach it. Window messages get
// ids of their own. The windows it knows are this program's own open forms (the top-level
// windows) and their child controls: it finds them, gives the foreground one, shows, hides,
// minimizes, maximizes, restores, closes, moves and resizes them, reads and sets their title and
// text, and sends them a click; a window's class is its .NET type name. Each call is done on the
// window's own thread. Other programs' windows are not seen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriraVik.Win32Api;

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
        return CopyText(On(window, control => control.Text) ?? "", text, maxCount);
    }

    public static int GetClassName(IntPtr window, StringBuilder text, int maxCount)
    {
        return CopyText(On(window, control => control.GetType().Name) ?? "", text, maxCount);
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

    public delegate bool EnumWindowsProc(IntPtr window, IntPtr parameter);

    public const int SW_HIDE = 0;
    public const int SW_MAXIMIZE = 3;
    public const int SW_SHOW = 5;
    public const int SW_MINIMIZE = 6;
    public const int SW_RESTORE = 9;
    public const int WM_CLOSE = 0x0010;
    public const int BM_GETCHECK = 0x00F0;
    public const int BM_SETCHECK = 0x00F1;
    public const int BM_CLICK = 0x00F5;
    public const int WM_LBUTTONDOWN = 0x0201;
    public const int WM_RBUTTONDOWN = 0x0204;
    public const int MK_LBUTTON = 0x0001;
    public const int MK_RBUTTON = 0x0002;

    /// <summary>
    /// Runs the call on the window's thread; a handle that is no window of this program gives the
    /// default value.
    /// </summary>
    private static T On<T>(IntPtr window, Func<Control, T> call)
    {
        Control control = Control.FromHandle(window);
        if (control == null || control.IsDisposed)
        {
            return default(T);
        }
        return control.InvokeRequired ? (T)control.Invoke(call, control) : call(control);
    }

    /// <summary>
    /// The program's open forms, in the order they opened, as user32 lists the top-level windows.
    /// </summary>
    public static bool EnumWindows(EnumWindowsProc callback, IntPtr parameter)
    {
        Form first = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
        IntPtr[] windows = first == null ? new IntPtr[0] : On(first.Handle, delegate(Control control)
        {
            List<IntPtr> handles = new List<IntPtr>();
            foreach (Form form in Application.OpenForms)
            {
                handles.Add(form.Handle);
            }
            return handles.ToArray();
        });
        return Enumerate(windows, callback, parameter);
    }

    /// <summary>
    /// Every control inside the window, children before their own children.
    /// </summary>
    public static bool EnumChildWindows(IntPtr parent, EnumWindowsProc callback, IntPtr parameter)
    {
        IntPtr[] children = On(parent, delegate(Control control)
        {
            List<IntPtr> handles = new List<IntPtr>();
            Queue<Control> waiting = new Queue<Control>(new Control[] { control });
            while (waiting.Count > 0)
            {
                foreach (Control child in waiting.Dequeue().Controls)
                {
                    handles.Add(child.Handle);
                    waiting.Enqueue(child);
                }
            }
            return handles.ToArray();
        });
        return Enumerate(children ?? new IntPtr[0], callback, parameter);
    }

    private static bool Enumerate(IntPtr[] windows, EnumWindowsProc callback, IntPtr parameter)
    {
        foreach (IntPtr window in windows)
        {
            if (!callback(window, parameter))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The active form; with none active (no window manager gives the focus), the topmost one: the
    /// visible form opened last.
    /// </summary>
    public static IntPtr GetForegroundWindow()
    {
        Form form = Form.ActiveForm;
        if (form != null)
        {
            return form.Handle;
        }
        IntPtr topmost = IntPtr.Zero;
        EnumWindows(delegate(IntPtr window, IntPtr parameter)
        {
            if (IsWindowVisible(window))
            {
                topmost = window;
            }
            return true;
        }, IntPtr.Zero);
        return topmost;
    }

    public static bool SetForegroundWindow(IntPtr window)
    {
        return On(window, delegate(Control control)
        {
            Form form = control.FindForm();
            form.Activate();
            form.BringToFront();
            return true;
        });
    }

    /// <summary>
    /// Returns whether the window was visible before.
    /// </summary>
    public static bool ShowWindow(IntPtr window, int command)
    {
        return On(window, delegate(Control control)
        {
            bool wasVisible = control.Visible;
            Form form = control as Form;
            if (command == SW_HIDE)
            {
                control.Visible = false;
                return wasVisible;
            }
            control.Visible = true;
            if (form != null && command != SW_SHOW)
            {
                form.WindowState = command == SW_MAXIMIZE ? FormWindowState.Maximized
                    : command == SW_MINIMIZE ? FormWindowState.Minimized : FormWindowState.Normal;
            }
            return wasVisible;
        });
    }

    public static bool IsWindowVisible(IntPtr window)
    {
        return On(window, control => control.Visible);
    }

    public static bool IsWindowEnabled(IntPtr window)
    {
        return On(window, control => control.Enabled);
    }

    public static bool EnableWindow(IntPtr window, bool enable)
    {
        return On(window, delegate(Control control)
        {
            bool wasDisabled = !control.Enabled;
            control.Enabled = enable;
            return wasDisabled;
        });
    }

    /// <summary>
    /// A top-level window is placed on the screen, a child control in its parent.
    /// </summary>
    public static bool MoveWindow(IntPtr window, int x, int y, int width, int height, bool repaint)
    {
        return On(window, delegate(Control control)
        {
            control.Bounds = new Rectangle(x, y, width, height);
            return true;
        });
    }

    /// <summary>
    /// The window's place on the screen.
    /// </summary>
    public static bool GetWindowRect(IntPtr window, out Rect rect)
    {
        Rectangle bounds = On(window, control => control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds));
        rect = new Rect { Left = bounds.Left, Top = bounds.Top, Right = bounds.Right, Bottom = bounds.Bottom };
        return Control.FromHandle(window) != null;
    }

    public static IntPtr GetParent(IntPtr window)
    {
        return On(window, control => control.Parent == null ? IntPtr.Zero : control.Parent.Handle);
    }

    public static bool ScreenToClient(IntPtr window, ref IntPoint point)
    {
        Point screen = new Point(point.X, point.Y);
        Point client = On(window, control => control.PointToClient(screen));
        point.X = client.X;
        point.Y = client.Y;
        return Control.FromHandle(window) != null;
    }

    public static int GetWindowTextLength(IntPtr window)
    {
        return On(window, control => control.Text.Length);
    }

    public static bool SetWindowText(IntPtr window, string text)
    {
        return On(window, delegate(Control control)
        {
            control.Text = text;
            return true;
        });
    }

    /// <summary>
    /// Returns the control that had the focus.
    /// </summary>
    public static IntPtr SetFocus(IntPtr window)
    {
        return On(window, delegate(Control control)
        {
            Form form = control.FindForm();
            Control focused = form == null ? null : form.ActiveControl;
            control.Focus();
            return focused == null ? IntPtr.Zero : focused.Handle;
        });
    }

    /// <summary>
    /// All windows here belong to this process, on the thread of their form.
    /// </summary>
    public static int GetWindowThreadProcessId(IntPtr window, out int processId)
    {
        processId = System.Diagnostics.Process.GetCurrentProcess().Id;
        return On(window, control => System.Threading.Thread.CurrentThread.ManagedThreadId);
    }

    /// <summary>
    /// Closes a form, clicks a button, and reads or sets a check box's check (1 checked, 0 not);
    /// other messages (the mouse buttons') go to the window's own message handling.
    /// </summary>
    public static IntPtr SendMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam)
    {
        return On(window, delegate(Control control)
        {
            CheckBox checkBox = control as CheckBox;
            RadioButton radioButton = control as RadioButton;
            switch (message)
            {
                case WM_CLOSE:
                    if (control is Form)
                    {
                        ((Form)control).Close();
                    }
                    break;
                case BM_CLICK:
                    if (control is IButtonControl)
                    {
                        ((IButtonControl)control).PerformClick();
                    }
                    else
                    {
                        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
                    }
                    break;
                case BM_GETCHECK:
                    return new IntPtr(checkBox != null && checkBox.Checked || radioButton != null && radioButton.Checked ? 1 : 0);
                case BM_SETCHECK:
                    if (checkBox != null)
                    {
                        checkBox.Checked = wParam != IntPtr.Zero;
                    }
                    else if (radioButton != null)
                    {
                        radioButton.Checked = wParam != IntPtr.Zero;
                    }
                    break;
                default:
                    object[] arguments = { Message.Create(window, message, wParam, lParam) };
                    typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, arguments);
                    return ((Message)arguments[0]).Result;
            }
            return IntPtr.Zero;
        });
    }
}
