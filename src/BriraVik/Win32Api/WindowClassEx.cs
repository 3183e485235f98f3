using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// WindowProcedure is held as an IntPtr, the address of the window procedure.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct WindowClassEx
{
    // Fields
    public int Size;
    public int Style;
    public IntPtr WindowProcedure;
    public int ClassExtra;
    public int WindowExtra;
    public IntPtr Instance;
    public IntPtr Icon;
    public IntPtr Cursor;
    public IntPtr Background;
    /// <summary>
    /// MenuName and ClassName marshal as string pointers between Background and SmallIcon.
    /// </summary>
    public string MenuName;
    public string ClassName;
    public IntPtr SmallIcon;
}
