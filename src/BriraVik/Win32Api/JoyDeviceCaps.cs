/*
 * Sequential native record of two shorts, an inline name and nine shorts; with no field wider than
 * a short, it needs only 2-byte alignment.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// ProductName is inlined as 32 characters, followed by nine shorts.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct JoyDeviceCaps
{
    // Fields
    public short ManufacturerId;
    public short ProductId;
    /// <summary>
    /// With the default ANSI charset the name fills bytes 4 to 35, so XMinimum starts at 36.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
    public string ProductName;
    public short XMinimum;
    public short XMaximum;
    public short YMinimum;
    public short YMaximum;
    public short ZMinimum;
    public short ZMaximum;
    public short ButtonCount;
    public short PeriodMinimum;
    /// <summary>
    /// PeriodMaximum ends at byte 54, which is the struct's size.
    /// </summary>
    public short PeriodMaximum;
}
