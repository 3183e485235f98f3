/*
 * Size, an embedded IntPoint of two ints, NonClient, a FileList string pointer and KeyState, in
 * that order.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct DragInfo
{
    // Fields
    public int Size;
    public IntPoint Point;
    public int NonClient;
    public string FileList;
    public int KeyState;
}
