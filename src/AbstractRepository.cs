using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Eine abstrakte Klasse zum Repräsentieren eines Makro-Repository
/// </summary>
public abstract class AbstractRepository : IRepository, IMacroRepository
{
    /// <summary>
    /// Liefert einen InputStream bezogen auf die im Repository vorhandene Datenquelle
    /// </summary>
    /// <param name="folder">Der gewünschte Ordner</param>
    /// <param name="name">Der Name der gewünschten Makro-Datei</param>
    /// <returns></returns>
    public abstract Stream GetInputStream(string folder, String name);

    /// <summary>
    /// Liefert einen OutputStream bezogen auf die im Repository vorhandene Datenquelle
    /// </summary>
    /// <param name="folder">Der gewünschte Ordner</param>
    /// <param name="name">Der Name der gewünschten Makro-Datei</param>
    /// <returns></returns>
    public abstract Stream GetOutputStream(string folder, String name);
    /// <summary>
    /// Lösch die bezeichnete Makro-Datei aus dem Datenspeicher
    /// </summary>
    /// <param name="folder">Der Ordner, der die Datei entält</param>
    /// <param name="name">Der Name der Makro-Datei</param>
    public abstract void DeleteMacroFile(string folder, String name);
    /// <summary>
    /// Generiert die Liste der Ordner in Form von Tree-Nodes in einem .NET-
    /// Treeview-Element
    /// </summary>
    /// <param name="treeView">Das .NET-Treeview-Element</param>
    public abstract void GenerateTreeViewFolders(TreeView treeView);
    /// <summary>
    /// Legt einen neuen Ordner im Datenspeicher an
    /// </summary>
    /// <param name="folder">Der vollständige Name des Ordners, der im Repository 
    /// erstellt wird</param>
    public abstract void CreateFolder(string folder);
    /// <summary>
    /// Loescht einen Ordner im Datenspeicher
    /// </summary>
    /// <param name="folder">Der vollständige Name des Ordners, 
    /// der gelöscht werden soll</param>
    public abstract void DeleteFolder(string folder);
    /// <summary>
    /// Diese Methode soll aufgerufen werden, sobald das Makro-Repository
    /// vollständig initialisiert ist.
    /// </summary>
    public abstract void InitializeRepository();


    /// <summary>
    /// Stellt eine Liste aller im Repository enthaltenen Makro-Namen bereit
    /// </summary>
    /// <returns>Eine Aufzählung mit allen Makro-Elementen im Repository</returns>
    public abstract LinkedList<StringPair> EnumerateMacroNames();
    /// <summary>
    /// Gibt an, ob das Repository nur lesend ist
    /// </summary>
    public abstract bool ReadOnly { get; set; }
    /// <summary>
    /// Bestimmt den Namen des Repository-Objekts
    /// </summary>
    public abstract string Name { get; set; }
    /// <summary>
    /// Gibt an, ob das Repository-Objekt bereits initialisiert ist
    /// </summary>
    public abstract bool IsInitialized { get; }
    /// <summary>
    /// Liefert zu Informationszwecken den vollständigen Pfad zum Wurzelverzeichnis des
    /// Makro-Repositories
    /// </summary>
    public abstract string RootUrl { get; }

}
