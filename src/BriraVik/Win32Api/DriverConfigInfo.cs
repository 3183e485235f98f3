/*
 * Two ints bracket two string fields, each marshalled as a pointer, so the size varies with
 * pointer width.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DriverConfigInfo
{
    // Fields
    public int Size;
    public string SectionName;
    public string AliasName;
    public int DeviceNode;
}
