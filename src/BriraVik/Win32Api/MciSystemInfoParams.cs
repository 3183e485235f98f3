/*
 * Callback, a ReturnText string pointer, then three ints; on 64-bit, padding after Callback puts
 * ReturnText at offset 8.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciSystemInfoParams
{
    // Fields
    public int Callback;
    public string ReturnText;
    public int ReturnSize;
    public int Number;
    public int DeviceType;
}
