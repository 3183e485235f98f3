/*
 * Mixes ints with pointer-sized fields; Text has no MarshalAs, so it marshals as a pointer to ANSI
 * text rather than inline characters.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct AnimationWindowParams
{
    // Fields
    public int Callback;
    public IntPtr Window;
    public int CommandShow;
    public string Text;
}
