/*
 * A 72-byte NewTextMetric followed by a 24-byte FontSignature, 96 bytes in total.
 */
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;
#region Using directives


#endregion

[StructLayout(LayoutKind.Sequential)]
public struct NewTextMetricEx
{
    // Fields
    public NewTextMetric Metrics;
    public FontSignature Signature;
}
