using System.Runtime.InteropServices;
#region Using directives


#endregion

/// <summary>
/// Three ints.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MciDeviceCapsParams
{
    // Fields
    public int Callback;
    public int Return;
    public int Item;
}
