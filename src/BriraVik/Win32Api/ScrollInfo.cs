/*
 * Seven ints in declared order, Size first, giving a 28-byte layout that does not vary with
 * pointer width.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ScrollInfo
{
    // Fields
    public int Size;
    public int Mask;
    public int Minimum;
    public int Maximum;
    public int Page;
    public int Position;
    public int TrackPosition;
}
