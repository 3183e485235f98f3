/*
 * Holds four integer edges in sequential layout, fields in declared order.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct Extent
{
	public int Left;
	public int Top;
	public int Right;
	public int Bottom;
}
