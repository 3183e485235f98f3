/*
 * Five shorts, Unused through Format, laid out back to back in ten bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DdeLink
{
    // Fields
    public short Unused;
    public short Release;
    public short DeferUpdate;
    public short AckRequired;
    public short Format;
}
