/*
 * Callback then Command, a string marshalled as a pointer to ANSI text.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciVideoDiscEscapeParams
{
    // Fields
    public int Callback;
    public string Command;
}
