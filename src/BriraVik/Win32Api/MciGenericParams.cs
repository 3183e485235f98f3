/*
 * A lone int Callback, four bytes, the same first field that every Mci-named struct here begins
 * with.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciGenericParams
{
    // Fields
    public int Callback;
}
