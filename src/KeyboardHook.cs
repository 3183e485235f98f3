using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// A system-wide low-level keyboard hook: raises KeyDown for every key pressed in any program.
/// </summary>
public class KeyboardHook
{
    /// <summary>
    /// These values are fixed by the Windows hook API.
    /// </summary>
    private const int WH_KEYBOARD_LL = 13;
    private const int WM_KEYDOWN = 0x0100;
    private const int WM_KEYUP = 0x0101;
    private const int WM_SYSKEYDOWN = 0x0104;
    private const int WM_SYSKEYUP = 0x0105;

    private readonly User32.HookProc hookProc;
    private IntPtr hookHandle = IntPtr.Zero;
    private bool winKeyDown;

    public event KeyEventHandler KeyDown;

    public KeyboardHook()
    {
        // Kept in a field so the delegate lives as long as the hook.
        hookProc = new User32.HookProc(OnHook);
    }

    public bool IsWinKeyDown
    {
        get { return winKeyDown; }
    }

    public void StartHook()
    {
        hookHandle = User32.SetWindowsHookEx(WH_KEYBOARD_LL, hookProc, IntPtr.Zero, 0);
        if (hookHandle == IntPtr.Zero)
        {
            throw new InvalidOperationException("The keyboard hook could not be installed.");
        }
    }

    public void ShutDownHook()
    {
        if (hookHandle != IntPtr.Zero)
        {
            User32.UnhookWindowsHookEx(hookHandle);
            hookHandle = IntPtr.Zero;
        }
    }

    private IntPtr OnHook(int code, IntPtr wParam, IntPtr lParam)
    {
        // Negative codes must be passed on without being processed.
        if (code >= 0)
        {
            // The first field of the low-level hook data is the virtual-key code.
            Keys key = (Keys)Marshal.ReadInt32(lParam);
            int message = wParam.ToInt32();
            if (key == Keys.LWin || key == Keys.RWin)
            {
                // Win keys only set the flag, cleared again on key up, and never raise KeyDown.
                winKeyDown = message == WM_KEYDOWN || message == WM_SYSKEYDOWN;
            }
            else if ((message == WM_KEYDOWN || message == WM_SYSKEYDOWN) && KeyDown != null)
            {
                // Modifiers are read from Control.ModifierKeys at the moment the hook runs.
                KeyDown(this, new KeyEventArgs(key | Control.ModifierKeys));
            }
        }
        // Every event is passed on, so other hooks and the focused program still receive the key.
        return User32.CallNextHookEx(hookHandle, code, wParam, lParam);
    }
}
