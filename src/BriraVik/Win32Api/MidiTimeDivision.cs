/*
 * StructSize and TimeDivision as two ints; the struct marshals to eight bytes.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MidiTimeDivision
{
    // Fields
    public int StructSize;
    public int TimeDivision;
}
