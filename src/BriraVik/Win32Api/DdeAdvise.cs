/*
 * Four shorts, Reserved through Format, laid out back to back in eight bytes for native interop.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DdeAdvise
{
    // Fields
    public short Reserved;
    public short DeferUpdate;
    public short AckRequired;
    public short Format;
}
