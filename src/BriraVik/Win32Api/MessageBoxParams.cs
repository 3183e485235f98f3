/*
 * Ints, two handles and three string pointers interleaved, so offsets depend on pointer width; on
 * 64-bit, padding after Size puts Owner at offset 8.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MessageBoxParams
{
    // Fields
    public int Size;
    public IntPtr Owner;
    public IntPtr Instance;
    public string Text;
    public string Caption;
    public int Style;
    /// <summary>
    /// Icon is marshalled as a string pointer, not as a handle.
    /// </summary>
    public string Icon;
    public int ContextHelpId;
    public int Callback;
    public int LanguageId;
}
