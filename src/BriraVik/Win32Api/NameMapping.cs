/*
 * Two string pointers then their two int lengths; only addresses, not the path text, sit in the
 * struct.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct NameMapping
{
    // Fields
    public string OldPath;
    public string NewPath;
    public int OldPathLength;
    public int NewPathLength;
}
