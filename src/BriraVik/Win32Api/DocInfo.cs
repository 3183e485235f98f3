/*
 * An int Size then two strings marshalled as pointers to ANSI text, not inline buffers.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DocInfo
{
    // Fields
    public int Size;
    public string DocumentName;
    public string Output;
}
