/*
 * Declares P/Invoke bindings to COMCTL32 image list functions and common-control initialization,
 * as static members of an abstract class, with handles passed as nint.
 */
using System;
using System.Runtime.InteropServices;

namespace BriraVik.Win32Api;

public abstract class CommonControls
{
    [DllImport("COMCTL32", EntryPoint = "ImageList_AddIcon")]
    public static extern int ImageList_AddIcon(nint imageList, nint icon);

    /// <summary>
    /// Returns the image list handle that the other ImageList calls take as their first argument.
    /// </summary>
    [DllImport("COMCTL32", EntryPoint = "ImageList_Create")]
    public static extern nint ImageList_Create(int width, int height, int flags, int initial, int grow);

    [DllImport("COMCTL32", EntryPoint = "ImageList_Draw")]
    public static extern int ImageList_Draw(nint imageList, int index, nint deviceContext, int x, int y, int style);

    [DllImport("COMCTL32", EntryPoint = "ImageList_GetIcon")]
    public static extern int ImageList_GetIcon(nint imageList, int index, nint flags);

    [DllImport("COMCTL32", EntryPoint = "InitCommonControls")]
    public static extern int InitCommonControls();
}
