/*
 * Six-byte native record; with only 16-bit fields, Flags is at offset 2 and LanguageId at 4.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

/// <summary>
/// Three 16-bit fields.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct RasterizerStatus
{
    // Fields
    public short Size;
    public short Flags;
    public short LanguageId;
}
