/// <summary>
/// The texts of the folder dialog (InputDialog).
/// </summary>
internal static partial class ResourceStrings
{
    internal static string CacheDirectoryPathMissing
    {
        get { return "Choose a folder."; }
    }

    internal static string CacheDirectoryChooserTooltip
    {
        get { return "Browse for the folder"; }
    }

    internal static string CacheDirectoryLabel
    {
        get { return "Folder:"; }
    }

    internal static string ValidateButtonCaption
    {
        get { return "OK"; }
    }

    internal static string CancelButtonCaption
    {
        get { return "Cancel"; }
    }

    internal static string FileCacheDirectoryChooserFormCaption
    {
        get { return "Choose a folder"; }
    }
}
