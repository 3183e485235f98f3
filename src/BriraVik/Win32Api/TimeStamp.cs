/*
 * Two bytes, then three shorts, eight bytes with no padding; Second starts at offset 2.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct TimeStamp
{
    // Fields
    public byte Hour;
    public byte Minute;
    public short Second;
    public short Millisecond;
    public short Offset;
}
