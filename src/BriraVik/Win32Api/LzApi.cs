/*
 * Declares platform-invoke entry points into lz32 for reading and copying LZ-compressed files in
 * expanded form. The abstract class holds only static externs. A handle from LZOpenFile or LZInit
 * goes to LZRead, LZSeek or LZCopy and is then released with LZClose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace BriraVik.Win32Api;

public abstract class LzApi
{
    [DllImport("lz32", EntryPoint = "CopyLZFile")]
    public static extern int CopyLZFile(int hfSource, int hfDest);
    /// <summary>
    /// LZStart prepares buffers for CopyLZFile and is paired with LZDone afterwards.
    /// </summary>
    [DllImport("lz32", EntryPoint = "LZStart")]
    public static extern int LZStart();
    [DllImport("lz32", EntryPoint = "LZDone")]
    public static extern void LZDone();
    /// <summary>
    /// Writes the name stored in a compressed file's header into lpszBuffer, which needs room for a
    /// full path.
    /// </summary>
    [DllImport("lz32", EntryPoint = "GetExpandedName")]
    public static extern int GetExpandedName(string lpszSource, StringBuilder lpszBuffer);
    [DllImport("lz32", EntryPoint = "LZCopy")]
    public static extern int LZCopy(IntPtr hSrc, IntPtr hDst);
    [DllImport("lz32", EntryPoint = "LZInit")]
    public static extern int LZInit(IntPtr hfSource);
    [DllImport("lz32", EntryPoint = "LZOpenFile")]
    public static extern int LZOpenFile(string lpszFile, ref OpenFileInfo openBuffer, int style);
    /// <summary>
    /// Returns the count of expanded bytes read, or a negative error code.
    /// </summary>
    [DllImport("lz32", EntryPoint = "LZRead")]
    public static extern int LZRead(IntPtr hFile, [Out] byte[] buffer, int count);
    [DllImport("lz32", EntryPoint = "LZSeek")]
    public static extern int LZSeek(IntPtr hFile, int offset, int origin);
    [DllImport("lz32", EntryPoint = "LZClose")]
    public static extern void LZClose(IntPtr hFile);
}






/// -------------------------------------------------------------------
///  Fin du module lz32.dll
/// -------------------------------------------------------------------
