/*
 * Six ints followed by an embedded twelve-byte SecurityQualityOfService, 36 bytes in all, with no
 * pointer-sized fields.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct ConversationContext
{
    // Fields
    public int Size;
    public int Flags;
    public int CountryId;
    public int CodePage;
    public int LanguageId;
    public int Security;
    public SecurityQualityOfService QualityOfService;
}
