/*
 * Ints, handles and string pointers interleaved; on 64-bit, padding after Show, IdList and HotKey
 * gives 112 bytes, against 60 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ShellExecuteInfo
{
    // Fields
    public int Size;
    public int Mask;
    public IntPtr Window;
    public string Verb;
    public string File;
    public string Parameters;
    public string Directory;
    public int Show;
    public IntPtr InstanceApp;
    public int IdList;
    public string ClassName;
    public IntPtr ClassKey;
    public int HotKey;
    public IntPtr Icon;
    public IntPtr Process;
}
