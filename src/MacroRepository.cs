using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BriraVik.Exceptions.Base;

/// <summary>
/// Eine Klasse zum Repräsentieren eines Makro-Repositories, das auf 
/// dem Dateisystem eines Computers basiert
/// </summary>
public class MacroRepository : AbstractRepository
{
    /// <summary>
    /// Erstellt ein neues Repository
    /// </summary>
    /// <param name="name">Der Name des Repositories</param>
    /// <param name="rootFolder">Der Pfad des Wurzelverzeichnisses des 
    /// Makro-Repositories</param>
    public MacroRepository(string name, string rootFolder)
    {
        // This repository is never read-only; the ReadOnly setter cannot change that.
        readOnlyFlag = false;

        this.rootFolder = PathHelper.ConvertDirectorySeparators(rootFolder);

        this.rootFolder = this.rootFolder.Trim();
        // Removes a trailing separator so that later joins like rootFolder + separator + name
        // never produce a doubled separator; " C:\Macros\ " becomes "C:\Macros". A disk's root
        // keeps it, as "C:" alone names the current folder of that disk.
        if (this.rootFolder != System.IO.Path.GetPathRoot(this.rootFolder))
        {
            this.rootFolder = this.rootFolder.TrimEnd(System.IO.Path.DirectorySeparatorChar);
        }

        //Ueberpruefe, ob das angegebene Wurzelverzeichnis existiert
        DirectoryInfo rootDirInfo = new DirectoryInfo(this.rootFolder);
        if (!rootDirInfo.Exists)
        {
            throw ExceptionFactory.CreateRepositoryException(
                "Das Wurzelverzeichnis existiert nicht: " + rootFolder);
        }

        // RootUrl reports the trimmed and converted path, not the string passed in.
        url = this.rootFolder;

        //Ueberpruefe ob der Name Groesser als 0 ist
        if (name.Length == 0)
        {
            // An empty name is rejected; the checks below also keep characters out that Windows
            // forbids in file names.
            throw ExceptionFactory.CreateRepositoryException(
                "Der Name darf nicht leer sein");
        }

        //Ueberpruefe, dass der Makro-Repository-Name kein ungültiges Zeichen enthaelt
 
        if (name.Contains(@"\") ||
            name.Contains(@"/") ||
            name.Contains(@":") ||
            name.Contains(@"*") ||
            name.Contains(@"?") ||
            name.Contains(@"""") ||
            name.Contains(@"<") ||
            name.Contains(@">") ||
            name.Contains(@"|"))
        {
            throw ExceptionFactory.CreateRepositoryException(
                "Der Makro-Repository-Name gibt einen der unzulässigen " +
                "Dateinamen an: \n" + 
                "/ \\ : * ? \" < > |");

        }

        // The name is stored only after all checks passed, so a thrown exception leaves no partial
        // state behind.
        repositoryName = name;
    }
    /// <summary>
    /// Diese Methode soll aufgerufen werden, sobald die Verwendung bzw. Nutzung
    /// des Makro-Repositories vollständig in die Software übernommen wird. Sie
    /// kann auch als letzte Operation nach Aufruf des Konstruktors ausgeführt werden.
    /// </summary>
    public override void InitializeRepository()
    {
        // IsInitialized stays false until this method is called; nothing else sets it.
        initialized = true;
    }


    /// <summary>
    /// Stellt eine Liste aller im Repository enthaltenen Makro-Namen bereit
    /// </summary>
    /// <returns>Eine Aufzählung mit allen Makro-Elementen im Repository</returns>
    public override LinkedList<StringPair> EnumerateMacroNames()
    {
        // Entries come out depth-first, with the macros of a folder listed before those of its
        // subfolders.
        LinkedList<StringPair> result = 
            new LinkedList<StringPair>();
        EnumerateMacroNamesHelper(result, "");
        return result;
    }

    /// <summary>
    /// Diese rekurisve Hilfsmethode sorgt dafür, dass sämtliche Makro-Dateien
    /// im Repository aufgezählt werden
    /// </summary>
    private void EnumerateMacroNamesHelper(LinkedList<StringPair> result, 
        string curFolder)
    {

        String actFolder = rootFolder;
        if (curFolder.Length > 0)
        {
            // The relative folder is joined with a backslash and then converted, so folder keys
            // may be built with backslashes on any platform.
            actFolder = PathHelper.ConvertDirectorySeparators(rootFolder + @"\" + curFolder);
        }
        DirectoryInfo actFolderInfo = new DirectoryInfo(actFolder);

        //Fuege alle Makros des Folders in die Liste ein, falls solche enthalten sind
        FileInfo[] macroFiles = actFolderInfo.GetFiles("*.macro");
        // Macros found here get the relative folder key, which is empty for the root itself.
        foreach (FileInfo curMacroFile in macroFiles)
        {
            // Strips the ".macro" extension, which is "macro".Length plus one for the dot, six
            // characters in all: "Report.macro" (12 chars) becomes "Report".
            result.AddLast(new StringPair(curFolder,
                curMacroFile.Name.Substring(0, curMacroFile.Name.Length
                - "macro".Length - 1)));
        }

        //Ebenso sind alle Folder in die Liste aufzunehmen
        DirectoryInfo[] dirs = actFolderInfo.GetDirectories();
        foreach (DirectoryInfo curSubDir in dirs)
        {
            string newFolder = "";

            if (curFolder.Length > 0)
            {
                // Relative folder keys always use backslashes; BuildFilePath converts them before
                // use.
                newFolder = curFolder + @"\" + curSubDir.Name;
            }
            else
            {
                newFolder = curSubDir.Name;
            }

            EnumerateMacroNamesHelper(result, newFolder);
        }
    }
    /// <summary>
    /// Hilfsmethode zum vollstaendigen Bestimmen des Pfads einer Makro-Datei
    /// </summary>
    protected string BuildFilePath(string folder, String name)
    {
        string folderSpec = "";
        if (folder.Trim().Length > 0)
        {
            folderSpec = PathHelper.ConvertDirectorySeparators(folder) + System.IO.Path.DirectorySeparatorChar;
        }
        
        // An empty or whitespace-only folder places the file directly in the root: folder "a\b",
        // name "x" gives root\a\b\x.macro, folder "" gives root\x.macro.
        return rootFolder + System.IO.Path.DirectorySeparatorChar 
            + folderSpec + name + @".macro";
    }

    /// <summary>
    /// Liefert einen InputStream bezogen auf die im Repository vorhandene Datenquelle
    /// </summary>
    /// <param name="folder">OrdnerRelativ zum Pfad des Makro-Repositories</param>
    /// <param name="name">Der Name der gewünschten Makro-Datei</param>
    /// <returns></returns>
    public override System.IO.Stream GetInputStream(string folder, String name)
    {
        String sourceName = BuildFilePath(folder, name);
        // FileMode.Open throws if the macro file does not exist.
        return new FileStream(sourceName, FileMode.Open, FileAccess.Read);
    }
    /// <summary>
    /// Liefert einen OutputStream bezogen auf die im Repository vorhandene Datenquelle
    /// </summary>
    /// <param name="folder">Ordner Relativ zum Pfad des Makro-Repositories</param>
    /// <param name="name">Der Name der gewünschten Makro-Datei</param>
    /// <returns></returns>
    public override System.IO.Stream GetOutputStream(string folder, String name)
    {
        String targetName = BuildFilePath(folder, name);
        // FileMode.Create overwrites an existing macro file without warning and creates it if
        // missing.
        return new FileStream(targetName, FileMode.Create, FileAccess.Write);
    }
    /// <summary>
    /// Lösch die bezeichnete Makro-Datei aus dem Datenspeicher
    /// </summary>
    /// <param name="folder">Der Ordner, der die Datei entält</param>
    /// <param name="name">Der Name der Makro-Datei</param>
    public override void DeleteMacroFile(string folder, String name)
    {
        string filePath = BuildFilePath(folder, name);
        FileInfo fileInfo = new FileInfo(filePath);

        // A missing file is reported as an exception rather than treated as already deleted.
        if (fileInfo.Exists)
        {
            fileInfo.Delete();
        }
        else
        {
            throw ExceptionFactory.CreateMMDBaseException("Die Datei "
            + BuildFilePath(folder, name) +
            " konnte nicht gelöscht werden");
        }
    }
    /// <summary>
    /// Generiert die Liste der Ordner in Form von Tree-Nodes in einem .NET-
    /// Treeview-Element
    /// </summary>
    /// <param name="treeView">Das .NET-Treeview-Element</param>
    public override void GenerateTreeViewFolders(TreeView treeView)
    {
        // Image indices 2/2 mark the repository root; subfolder nodes use 0 when unselected and 1
        // when selected.
        TreeNode rootNode = new TreeNode(Name, 2, 2);
        // An empty relative path in the tag identifies the root node.
        rootNode.Tag = new RepositoryFolder(this, "");
        treeView.Nodes.Add(rootNode);
        GenerateTreeViewFoldersHelper(rootNode, "");
        // Expanded only after all subfolder nodes have been added, so the first level is visible
        // at once.
        rootNode.Expand();
    }

    /// <summary>
    /// Rekursive Hilfsmethode zur Bildung der Verzeichnisstruktur eines Makro-Repositories
    /// in allen Unterverzeichnissen
    /// </summary>
    private void GenerateTreeViewFoldersHelper(TreeNode node, String relativPath)
    {
        String curFolder = rootFolder;
        if (relativPath.Length > 0)
        {
            curFolder = PathHelper.ConvertDirectorySeparators(rootFolder +
                @"\" + relativPath);
        }

        DirectoryInfo dirInfo = new DirectoryInfo(curFolder);

        DirectoryInfo[] curDirs = dirInfo.GetDirectories();
        foreach (DirectoryInfo cDir in curDirs)
        {
            string path = "";
            if (relativPath.Length > 0)
            {
                path = relativPath + @"\" + cDir.Name;
            }
            else
            {
                path = cDir.Name;
            }
            // Each node carries its relative path in the tag, so callers can map a selection back
            // to a folder without walking the tree.
            TreeNode newNode = new TreeNode(cDir.Name, 0, 1);
            newNode.Tag = new RepositoryFolder(this, path);
            node.Nodes.Add(newNode);

            GenerateTreeViewFoldersHelper(newNode, path);
        }
    }
    /// <summary>
    /// Legt einen neuen Ordner im Datenspeicher an
    /// </summary>
    /// <param name="folder">Der vollständige Name des Ordners, der im Repository 
    /// erstellt wird</param>
    public override void CreateFolder(string folder)
    {
        // CreateDirectory also creates missing intermediate folders and does nothing if the folder
        // already exists.
        System.IO.Directory.CreateDirectory(rootFolder + @"\" + folder);
    }
    /// <summary>
    /// Loescht einen Ordner im Datenspeicher
    /// </summary>
    /// <param name="folder">Der vollständige Name des Ordners, 
    /// der gelöscht werden soll</param>
    public override void DeleteFolder(string folder)
    {
        // Directory.Delete without the recursive flag throws if the folder still contains files or
        // subfolders.
        System.IO.Directory.Delete(rootFolder + @"\" + folder);
    }
    /// <summary>
    /// Gibt an, ob das Repository nur lesend ist
    /// </summary>
    public override bool ReadOnly
    {
        get
        {
            return readOnlyFlag;
        }
        set
        {
            // The setter always throws, so the read-only state is fixed at false.
            throw ExceptionFactory.CreateMMDBaseException(
                "Das Setzen des Schreibschutzes ist nicht möglich");
        }
    }

    /// <summary>
    /// Bestimmt den Namen des Repository-Objekts
    /// </summary>
    public override string Name
    {
        get
        {
            return repositoryName;
        }
        set
        {
            // The setter always throws; the name can only be given through the constructor.
            throw ExceptionFactory.CreateMMDBaseException(
                "Der Name des Repositories kann nicht geändert werden");
        }
    }
    /// <summary>
    /// Gibt an, ob das Makro-Repository-Objekt bereits initialisiert ist
    /// </summary>
    public override bool IsInitialized
    {
        get
        {
            return initialized;
        }
    }

    /// <summary>
    /// Liefert zu Informationszwecken den vollständigen Pfad zum Wurzelverzeichnis des
    /// Makro-Repositories
    /// </summary>
    public override string RootUrl
    {
        get
        {
            return url;
        }
    }

    private bool readOnlyFlag;
    private bool initialized;
    private string repositoryName = String.Empty;
    private string rootFolder = String.Empty;
    private string url = String.Empty;
}
