/*
 * Declares kernel32's FormatMessage, which writes message text into a caller's StringBuilder and
 * returns the characters written, or zero on failure.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BriraVik.Win32Api;

/// <summary>
/// Declarations from kernel32 used by ErrorMessages.
/// </summary>
public abstract class Kernel32Api
{
    /// <summary>
    /// CharSet.Auto binds the Unicode or ANSI export by name suffix; size counts characters, not
    /// bytes.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "FormatMessage", CharSet = CharSet.Auto)]
    public static extern int FormatMessage(int flags, IntPtr source, int messageId, int languageId, StringBuilder buffer, int size, int arguments);
}
