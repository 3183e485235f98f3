using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Keeps a group of window settings in one XML file in AppDataPaths.AppDataFolder: one element per
/// window with its state, left, top, width and height. A missing or broken file leaves the settings
/// as they are.
/// </summary>
public abstract class WindowSettingsFile
{
    private readonly string configFullPath;

    private readonly Dictionary<string, IWindowSettings> windows;

    protected WindowSettingsFile(string fileName, Dictionary<string, IWindowSettings> windows)
    {
        // The folder is read once here, so later changes to AppDataPaths.AppDataFolder do not move
        // this file.
        this.configFullPath = Path.Combine(AppDataPaths.AppDataFolder, fileName);
        this.windows = windows;
    }

    public void Load()
    {
        if (!File.Exists(this.configFullPath))
        {
            return;
        }
        XmlDocument xmlDocument = new XmlDocument();
        // With no resolver, external DTDs and entities named in the file are not fetched while
        // loading.
        xmlDocument.XmlResolver = null;
        try
        {
            // Any read or parse error ends the loop silently. Windows handled before it keep their
            // new values and the rest keep their old ones.
            xmlDocument.Load(this.configFullPath);
            foreach (XmlElement element in xmlDocument.DocumentElement.GetElementsByTagName("Window"))
            {
                IWindowSettings settings;
                // Names not in this store are skipped. If a name appears twice, the later element
                // wins.
                if (!this.windows.TryGetValue(element.GetAttribute("Name"), out settings))
                {
                    continue;
                }
                // State is parsed from the enum name that Save writes with ToString, for example
                // Maximized.
                settings.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), element.GetAttribute("State"));
                settings.WindowLocation = new Point(int.Parse(element.GetAttribute("Left")), int.Parse(element.GetAttribute("Top")));
                settings.WindowSize = new Size(int.Parse(element.GetAttribute("Width")), int.Parse(element.GetAttribute("Height")));
            }
        }
        catch
        {
        }
    }

    public void Save()
    {
        XmlDocument xmlDocument = new XmlDocument();
        XmlElement rootElement = xmlDocument.CreateElement("Windows");
        xmlDocument.AppendChild(rootElement);
        foreach (KeyValuePair<string, IWindowSettings> window in this.windows)
        {
            XmlElement element = xmlDocument.CreateElement("Window");
            element.SetAttribute("Name", window.Key);
            element.SetAttribute("State", window.Value.WindowState.ToString());
            element.SetAttribute("Left", window.Value.WindowLocation.X.ToString());
            element.SetAttribute("Top", window.Value.WindowLocation.Y.ToString());
            element.SetAttribute("Width", window.Value.WindowSize.Width.ToString());
            element.SetAttribute("Height", window.Value.WindowSize.Height.ToString());
            rootElement.AppendChild(element);
        }
        // Unlike Load, Save has no catch, so I/O errors reach the caller. The whole file is
        // rewritten each time.
        xmlDocument.Save(this.configFullPath);
    }
}

/// <summary>
/// The main window and its view.
/// </summary>
public class ProfileStore : WindowSettingsFile
{
    /// <summary>
    /// Built on first use of the type. The settings objects listed are fetched then and kept for
    /// the life of the program.
    /// </summary>
    private static ProfileStore instance = new ProfileStore();

    private ProfileStore()
        : base("Profile.xml", new Dictionary<string, IWindowSettings>
        {
            { "Main", MainWindowSettings.Instance() },
            { "View", ViewSettings.Instance() }
        })
    {
    }

    public static ProfileStore Instance()
    {
        return instance;
    }
}

/// <summary>
/// The tool, log and search windows.
/// </summary>
public class HistoryStore : WindowSettingsFile
{
    private static HistoryStore instance = new HistoryStore();

    private HistoryStore()
        : base("History.xml", new Dictionary<string, IWindowSettings>
        {
            { "Tool", ToolWindowSettings.Instance() },
            { "Log", LogWindowSettings.Instance() },
            { "Search", SearchWindowSettings.Instance() }
        })
    {
    }

    public static HistoryStore Instance()
    {
        return instance;
    }
}

/// <summary>
/// Dialogs and child windows.
/// </summary>
public class SessionStore : WindowSettingsFile
{
    private static SessionStore instance = new SessionStore();

    private SessionStore()
        : base("Session.xml", new Dictionary<string, IWindowSettings>
        {
            { "Dialog", DialogSettings.Instance() },
            { "Child", ChildWindowSettings.Instance() }
        })
    {
    }

    public static SessionStore Instance()
    {
        return instance;
    }
}

/// <summary>
/// The list of macro repository folders. With no list on disk, the default repository folder
/// "Macros" in AppDataPaths.AppDataFolder is the only one.
/// </summary>
public partial class RepositoryFolderList
{
    private readonly List<string> repositoryFolders = new List<string>();

    private RepositoryFolderList()
    {
        this.configFullPath = Path.Combine(AppDataPaths.AppDataFolder, "Repositories.xml");
    }

    /// <summary>
    /// Returns the live list, not a copy, so whatever callers add or remove is what SaveFile
    /// writes.
    /// </summary>
    public List<string> GetRepositoryFolders()
    {
        return this.repositoryFolders;
    }

    private void ReadRepositoryFolders(XmlElement section)
    {
        // Every child of the section must be an element, because any other node type makes this
        // cast throw.
        foreach (XmlElement element in section.ChildNodes)
        {
            // A second load keeps one entry per folder.
            if (!this.repositoryFolders.Contains(element.GetAttribute("Path")))
            {
                this.repositoryFolders.Add(element.GetAttribute("Path"));
            }
        }
    }

    private void AddDefaultRepositoryFolder()
    {
        // Adds without checking for duplicates.
        this.repositoryFolders.Add(Path.Combine(AppDataPaths.AppDataFolder, "Macros"));
    }

    public void SaveFile()
    {
        XmlDocument xmlDocument = new XmlDocument();
        XmlElement rootElement = xmlDocument.CreateElement("Settings");
        xmlDocument.AppendChild(rootElement);
        XmlElement section = xmlDocument.CreateElement(StringDecoder.Decode("ᒻᓎᓙᓘᓜᓒᓝᓘᓛᓢᒵᓒᓜᓝ"));
        rootElement.AppendChild(section);
        foreach (string folder in this.repositoryFolders)
        {
            XmlElement element = xmlDocument.CreateElement("Item");
            element.SetAttribute("Path", folder);
            section.AppendChild(element);
        }
        xmlDocument.Save(this.configFullPath);
    }
}
