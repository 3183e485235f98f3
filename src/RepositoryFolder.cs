/// <summary>
/// What a folder node of the repository tree stands for: the repository and the folder's path
/// relative to its root ("" for the root).
/// </summary>
public class RepositoryFolder
{
    private readonly MacroRepository repository;
    private readonly string folder;

    public RepositoryFolder(MacroRepository repository, string folder)
    {
        this.repository = repository;
        this.folder = folder;
    }

    public MacroRepository Repository
    {
        get { return repository; }
    }

    public string Folder
    {
        get { return folder; }
    }
}
