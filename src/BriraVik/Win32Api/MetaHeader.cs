/*
 * With default packing, Size and MaxRecord are aligned to four, so padding follows Version and
 * ObjectCount and the struct marshals to 24 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MetaHeader
{
    // Fields
    public short Type;
    public short HeaderSize;
    public short Version;
    public int Size;
    public short ObjectCount;
    public int MaxRecord;
    public short ParameterCount;
}
