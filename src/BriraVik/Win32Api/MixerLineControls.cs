/*
 * Five ints followed by a whole 148-byte MixerControl embedded inline, 168 bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MixerLineControls
{
    // Fields
    public int StructSize;
    public int LineId;
    public int Control;
    public int Controls;
    public int ControlSize;
    public MixerControl FirstControl;
}
