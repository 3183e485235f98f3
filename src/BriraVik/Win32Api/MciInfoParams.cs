/*
 * Callback, a ReturnText string marshalled as a pointer, and ReturnSize, whose offset depends on
 * pointer width.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciInfoParams
{
    // Fields
    public int Callback;
    public string ReturnText;
    public int ReturnSize;
}
