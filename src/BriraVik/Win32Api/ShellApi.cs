/*
 * Declares shell32 functions as static P/Invoke entry points so callers can reach the Windows
 * shell directly. The class keeps no state, and each call goes straight to the native library.
 * Some calls work in sequence: a drop handle is read with DragQueryFile and DragQueryPoint before
 * DragFinish releases it, and the pointer from SHBrowseForFolder is passed to SHGetPathFromIDList
 * to get a path. Only CommandLineToArgv sets CharSet, so the other string arguments are marshaled
 * as ANSI by default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace BriraVik.Win32Api;

/// <summary>
/// Declarations only. The class is abstract and every member is static, so it is used without an
/// instance.
/// </summary>
public abstract class ShellApi
{
    /// <summary>
    /// Only the wide entry point exists, so the command line is marshaled as Unicode. The result
    /// points to numArgs string pointers.
    /// </summary>
    [DllImport("shell32", EntryPoint = "CommandLineToArgvW", CharSet = CharSet.Unicode)]
    public static extern IntPtr CommandLineToArgv(string commandLine, out int numArgs);
    /// <summary>
    /// The builder is expanded in place, so size should not exceed its capacity, or the expanded
    /// text can run past it.
    /// </summary>
    [DllImport("shell32", EntryPoint = "DoEnvironmentSubst")]
    public static extern int DoEnvironmentSubst(StringBuilder text, int size);
    /// <summary>
    /// A fileIndex of -1 (0xFFFFFFFF) returns the number of dropped files instead of a name. A null
    /// builder returns the length a name needs, without the terminator.
    /// </summary>
    [DllImport("shell32", EntryPoint = "DragQueryFile")]
    public static extern int DragQueryFile(IntPtr hDrop, int fileIndex, StringBuilder fileName, int size);
    [DllImport("shell32", EntryPoint = "DragQueryPoint")]
    public static extern int DragQueryPoint(IntPtr hDrop, ref IntPoint point);
    [DllImport("shell32", EntryPoint = "DuplicateIcon")]
    public static extern int DuplicateIcon(IntPtr hInstance, IntPtr hIcon);
    [DllImport("shell32", EntryPoint = "ExtractAssociatedIcon")]
    public static extern int ExtractAssociatedIcon(IntPtr hInstance, string iconPath, ref int iconIndex);
    [DllImport("shell32", EntryPoint = "ExtractIcon")]
    public static extern int ExtractIcon(IntPtr hInstance, string exeFileName, int iconIndex);
    [DllImport("shell32", EntryPoint = "ExtractIconEx")]
    public static extern int ExtractIconEx(string fileName, int iconIndex, ref int largeIcon, ref int smallIcon, int icons);
    [DllImport("shell32", EntryPoint = "FindExecutable")]
    public static extern int FindExecutable(string file, string directory, StringBuilder result);
    [DllImport("shell32", EntryPoint = "SHAppBarMessage")]
    public static extern int SHAppBarMessage(int message, ref AppBarData data);
    [DllImport("shell32", EntryPoint = "SHFileOperation")]
    public static extern int SHFileOperation(ref FileOperation fileOperation);
    /// <summary>
    /// Pass Marshal.SizeOf of ShellFileInfo as fileInfoSize so the call knows how much of the
    /// struct it may fill.
    /// </summary>
    [DllImport("shell32", EntryPoint = "SHGetFileInfo")]
    public static extern int SHGetFileInfo(string path, int fileAttributes, ref ShellFileInfo fileInfo, int fileInfoSize, int flags);
    [DllImport("shell32", EntryPoint = "SHGetNewLinkInfo")]
    public static extern int SHGetNewLinkInfo(string linkTo, string directory, string name, ref int mustCopy, int flags);
    [DllImport("shell32", EntryPoint = "ShellAbout")]
    public static extern int ShellAbout(IntPtr hWnd, string app, string otherText, IntPtr hIcon);
    /// <summary>
    /// A result above 32 means success, and 32 or below is an error code. For example, 2 means the
    /// file was not found.
    /// </summary>
    [DllImport("shell32", EntryPoint = "ShellExecute")]
    public static extern int ShellExecute(IntPtr hWnd, string operation, string file, string parameters, string directory, int showCommand);
    [DllImport("shell32", EntryPoint = "Shell_NotifyIcon")]
    public static extern int Shell_NotifyIcon(int message, ref NotifyIconData data);
    [DllImport("shell32", EntryPoint = "DragAcceptFiles")]
    public static extern void DragAcceptFiles(IntPtr hWnd, int accept);
    /// <summary>
    /// Call once per drop handle after the files have been read. The handle must not be used
    /// afterwards.
    /// </summary>
    [DllImport("shell32", EntryPoint = "DragFinish")]
    public static extern void DragFinish(IntPtr hDrop);
    [DllImport("shell32", EntryPoint = "SHFreeNameMappings")]
    public static extern void SHFreeNameMappings(IntPtr hNameMappings);
    [DllImport("shell32", EntryPoint = "WinExecError")]
    public static extern void WinExecError(IntPtr hWnd, int error, string fileName, string title);
    /// <summary>
    /// Returns IntPtr.Zero when the user cancels. Otherwise the returned item id list is what
    /// SHGetPathFromIDList expects.
    /// </summary>
    [DllImport("shell32", EntryPoint = "SHBrowseForFolder")]
    public static extern IntPtr SHBrowseForFolder(ref BrowseInfo browseInfo);
    [DllImport("shell32", EntryPoint = "SHGetPathFromIDList")]
    public static extern int SHGetPathFromIDList(IntPtr idList, StringBuilder path);
    /// <summary>
    /// A null rootPath empties the bin on every drive. A return of zero means success.
    /// </summary>
    [DllImport("shell32", EntryPoint = "SHEmptyRecycleBin")]
    public static extern int SHEmptyRecycleBin(IntPtr hWnd, string rootPath, int flags);
}






/// -------------------------------------------------------------------
///  Fin du module shell32.dll
/// -------------------------------------------------------------------
