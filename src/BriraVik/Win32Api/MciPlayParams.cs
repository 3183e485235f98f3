/*
 * Three ints, Callback, From and To, twelve bytes, laid out like MciRecordParams and
 * MciWaveDeleteParams.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MciPlayParams
{
    // Fields
    public int Callback;
    public int From;
    public int To;
}
