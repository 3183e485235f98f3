/*
 * Four shorts laid out back to back, eight bytes, with AppReturnCode first and Ack last.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DdeAck
{
    // Fields
    public short AppReturnCode;
    public short Reserved;
    public short Busy;
    public short Ack;
}
