/*
 * Callback then a FileName string pointer, the same layout as MciLoadParams.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciSaveParams
{
    // Fields
    public int Callback;
    public string FileName;
}
