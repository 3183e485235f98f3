/*
 * Three ints then a MetaFile handle; on 64-bit, alignment adds four bytes before it, giving 24
 * bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct MetaFilePict
{
    // Fields
    public int MappingMode;
    public int XExtent;
    public int YExtent;
    public IntPtr MetaFile;
}
