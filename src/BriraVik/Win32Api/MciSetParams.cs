/*
 * Begins with Callback, like MciGenericParams; TimeFormat sits at offset 4 and Audio at 8.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MciSetParams
{
    // Fields
    public int Callback;
    public int TimeFormat;
    public int Audio;
}
