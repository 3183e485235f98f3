/// <summary>
/// The texts of the folder dialog (InputDialog).
/// </summary>
internal static partial class ResourceStrings
{
    /// <summary>
    /// Each text is a fixed literal returned on every read; none depends on culture or settings.
    /// </summary>
    internal static string FolderMissing
    {
        get { return "Choose a folder."; }
    }

    internal static string BrowseFolderTooltip
    {
        get { return "Browse for the folder"; }
    }

    internal static string FolderLabel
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

    internal static string FolderDialogCaption
    {
        get { return "Choose a folder"; }
    }
}
