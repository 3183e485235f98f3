/*
 * Two ints followed by an embedded FontSignature of six inline ints, 32 bytes in all.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct CharsetInfo
{
    // Fields
    public int Charset;
    public int CodePage;
    public FontSignature Signature;
}
