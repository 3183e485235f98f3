/*
 * Keeps the program's saved settings in single shared objects and reads and writes some of them as
 * XML files. XmlEntryStore maps names to Extent rectangles and stores them in a file under the
 * app-data folder. RepositoryFolderList reads its folder entries from XML. The several
 * window-settings classes hold a window state plus position and size as separate ints.
 * SettingsPersistence loads and saves the stores in a fixed order inside one try, so an exception
 * escaping one call skips every call after it. Each class exposes its single instance, created
 * when the class is first used, through a static Instance method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Holds named Extent rectangles in memory. LoadEntries fills them from the file and SaveEntries
/// writes them back to it.
/// </summary>
public class XmlEntryStore
{
    /// <summary>
    /// Built once in the constructor from AppDataPaths.AppDataFolder and "Rectangles.xml". Both
    /// load and save use this same path.
    /// </summary>
    private readonly string configFullPath;

    /// <summary>
    /// Keys are unique, so when one name appears twice in the file, the later element replaces the
    /// earlier one.
    /// </summary>
    private readonly Dictionary<string, Extent> lockedRectangles;

    /// <summary>
    /// The constructor is private, so this is the only instance and every caller shares its
    /// dictionary.
    /// </summary>
    private static XmlEntryStore instance = new XmlEntryStore();

    private XmlEntryStore()
    {
        this.configFullPath = Path.Combine(AppDataPaths.AppDataFolder, "Rectangles.xml");
        this.lockedRectangles = new Dictionary<string, Extent>();
    }

    public static XmlEntryStore Instance()
    {
        return instance;
    }

    /// <summary>
    /// Returns the stored dictionary itself rather than a copy, so additions or removals by callers
    /// are exactly what SaveEntries later writes.
    /// </summary>
    public Dictionary<string, Extent> Entries()
    {
        return this.lockedRectangles;
    }

    /// <summary>
    /// Loads the whole file, then hands each root child with the matching element name to
    /// GetLockedRectangles. The dictionary is not cleared first, so file entries merge into what is
    /// already there. A missing file or bad XML lands in the empty catch, which leaves whatever was
    /// added up to that point.
    /// </summary>
    public void LoadEntries()
    {
        XmlDocument xmlDocument = new XmlDocument();
        // With no resolver, the document does not fetch external resources such as DTDs that the
        // file may reference.
        xmlDocument.XmlResolver = null;
        try
        {
            using (Stream stream = new FileStream(this.configFullPath, FileMode.Open, FileAccess.Read))
            {
                xmlDocument.Load(stream);
            }

            // The loop casts every child to XmlElement, so a child of any other node type throws
            // here and the catch ends the load at that point.
            foreach (XmlElement xmlElement in xmlDocument.DocumentElement.ChildNodes)
            {
                string name = xmlElement.Name;
                if (name != null && name == StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᒲᓗᓏᓘᒵᓒᓜᓝ"))
                {
                    this.GetLockedRectangles(xmlElement);
                }
            }
        }
        catch
        {
        }

    }

    /// <summary>
    /// Reads each child element as one entry. An element must carry all five attributes, or it is
    /// skipped. Four attributes are parsed as ints into Left, Top, Right and Bottom, and the fifth
    /// becomes the key. For example, values "10", "20", "110" and "220" give Left 10, Top 20, Right
    /// 110 and Bottom 220.
    /// </summary>
    private void GetLockedRectangles(XmlElement xmlDoc)
    {
        Extent lockRectangle;
        string attribute;
        foreach (XmlElement childNode in xmlDoc.ChildNodes)
        {
            // Checking every attribute first means a partly filled element is skipped quietly
            // instead of producing an Extent with some fields left at their defaults.
            if (!childNode.HasAttribute(StringDecoder.Decode("ᒽᓒᓝᓕᓎ")) || !childNode.HasAttribute(StringDecoder.Decode("ᓁ")) || !childNode.HasAttribute(StringDecoder.Decode("ᓂ")) || !childNode.HasAttribute(StringDecoder.Decode("ᓀ")) || !childNode.HasAttribute(StringDecoder.Decode("ᒱ")))
            {
                continue;
            }

            // The catch is per element, so text that is not numeric or is outside the Int32 range
            // drops only that entry, and later siblings still load.
            try
            {
                lockRectangle = new Extent();
                lockRectangle.Left = int.Parse(childNode.GetAttribute(StringDecoder.Decode("ᓁ")));
                lockRectangle.Top = int.Parse(childNode.GetAttribute(StringDecoder.Decode("ᓂ")));
                lockRectangle.Right = int.Parse(childNode.GetAttribute(StringDecoder.Decode("ᓀ")));
                lockRectangle.Bottom = int.Parse(childNode.GetAttribute(StringDecoder.Decode("ᒱ")));
                attribute = childNode.GetAttribute(StringDecoder.Decode("ᒽᓒᓝᓕᓎ"));
                // Either branch leaves the dictionary holding the value just parsed for this key.
                if (!this.lockedRectangles.ContainsKey(attribute))
                {
                    this.lockedRectangles.Add(attribute, lockRectangle);
                }
                else
                {
                    this.lockedRectangles[attribute] = lockRectangle;
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole document from the dictionary and overwrites the file. Every exception is
    /// swallowed, so callers cannot tell whether the save succeeded.
    /// </summary>
    public void SaveEntries()
    {
        try
        {
            XmlDocument xmlDocument = new XmlDocument();
            // LoadEntries never checks the root element's name, only the names of its children.
            XmlElement rootElement = xmlDocument.CreateElement(StringDecoder.Decode("ᒼᓝᓎᓙᒮᓍᓒᓝᓘᓛᒯᓘᓛᓖᒗᓞᓜᓎᓛᒗᓌᓘᓗᓏᓒᓐ"));
            xmlDocument.AppendChild(rootElement);
            // This container name must match the name LoadEntries compares against, or saved
            // entries will not be read back.
            XmlElement entriesElement = xmlDocument.CreateElement(StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᒲᓗᓏᓘᒵᓒᓜᓝ"));
            Extent value;
            XmlElement entryElement;
            foreach (KeyValuePair<string, Extent> lockedRectangle in this.lockedRectangles)
            {
                value = lockedRectangle.Value;
                // The loader checks only attributes, not the entry element's name.
                entryElement = xmlDocument.CreateElement(StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᒲᓗᓏᓘ"));
                entryElement.SetAttribute(StringDecoder.Decode("ᒽᓒᓝᓕᓎ"), lockedRectangle.Key);
                entryElement.SetAttribute(StringDecoder.Decode("ᓁ"), value.Left.ToString());
                entryElement.SetAttribute(StringDecoder.Decode("ᓂ"), value.Top.ToString());
                entryElement.SetAttribute(StringDecoder.Decode("ᓀ"), value.Right.ToString());
                entryElement.SetAttribute(StringDecoder.Decode("ᒱ"), value.Bottom.ToString());
                entriesElement.AppendChild(entryElement);
            }

            // The container is appended even when the dictionary is empty, so the file then holds
            // an empty container.
            rootElement.AppendChild(entriesElement);

            // FileMode.Create truncates an existing file. An exception raised before this line
            // leaves the old file untouched, but one raised after it can leave the file empty or
            // partly written.
            using (Stream fileStream = new FileStream(this.configFullPath, FileMode.Create, FileAccess.Write))
            {
                // Encoding.Unicode writes UTF-16 with a byte order mark, which XmlDocument.Load
                // detects when reading the file back.
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(fileStream, Encoding.Unicode))
                {
                    xmlTextWriter.Formatting = Formatting.Indented;
                    // The document has no declaration node, so only the root element and its
                    // content are written.
                    xmlDocument.WriteContentTo(xmlTextWriter);
                    xmlTextWriter.Flush();
                    xmlTextWriter.Close();
                    fileStream.Close();
                }
            }
        }
        catch (Exception)
        {            
        }
    }
}

public partial class RepositoryFolderList
{
    private readonly string configFullPath;

    private static RepositoryFolderList instance = new RepositoryFolderList();

    public static RepositoryFolderList Instance()
    {
        return instance;
    }

    /// <summary>
    /// Follows the same load pattern as XmlEntryStore.LoadEntries, but its catch also supplies a
    /// default. If the file fails to open or parse and no folders are known, one default folder is
    /// added. If the file loads but has no matching element, no default is added.
    /// </summary>
    public void LoadFile()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;
        try
        {
            using (Stream stream = new FileStream(this.configFullPath, FileMode.Open, FileAccess.Read))
            {
                xmlDocument.Load(stream);
            }

            foreach (XmlElement xmlElement in xmlDocument.DocumentElement.ChildNodes)
            {
                string name = xmlElement.Name;
                if (name != null && name == StringDecoder.Decode("ᒻᓎᓙᓘᓜᓒᓝᓘᓛᓢᒵᓒᓜᓝ"))
                {
                    this.ReadRepositoryFolders(xmlElement);
                }
            }
        }
        catch
        {
            if (this.GetRepositoryFolders().Count == 0)
            {
                this.AddDefaultRepositoryFolder();
            }
        }

    }
    
}

/// <summary>
/// Stores the window state, plus location and size as four separate ints. The properties build and
/// split Point and Size values.
/// </summary>
public class MainWindowSettings : IWindowSettings
{
    private FormWindowState windowState;

    private int windowTop;

    private int windowLeft;

    private int windowWidth;

    private int windowHeight;

    private readonly string configFullPath;

    private static MainWindowSettings instance = new MainWindowSettings();

    public FormWindowState WindowState
    {
        get
        {
            return this.windowState;
        }
        set
        {
            this.windowState = value;
        }
    }

    /// <summary>
    /// X comes from windowLeft and Y from windowTop. Point is a struct, so changing the returned
    /// value does not change the stored fields; assign a whole new Point instead.
    /// </summary>
    public Point WindowLocation
    {
        get
        {
            return new Point(this.windowLeft, this.windowTop);
        }
        set
        {
            this.windowLeft = value.X;
            this.windowTop = value.Y;
        }
    }

    /// <summary>
    /// Size is a struct as well, so setting Width on the returned value has no effect on the
    /// settings.
    /// </summary>
    public Size WindowSize
    {
        get
        {
            return new Size(this.windowWidth, this.windowHeight);
        }
        set
        {
            this.windowWidth = value.Width;
            this.windowHeight = value.Height;
        }
    }

    public static MainWindowSettings Instance()
    {
        return instance;
    }
}

/// <summary>
/// Has the same shape as MainWindowSettings, plus an open flag that the two IsEnabled overloads
/// read and set.
/// </summary>
public class ToolWindowSettings : IWindowSettings
{
    private FormWindowState windowState;

    private int windowTop;

    private int windowLeft;

    private int windowWidth;

    private int windowHeight;

    private bool isOpened;

    private readonly string configFullPath;

    private static ToolWindowSettings instance = new ToolWindowSettings();

    public FormWindowState WindowState
    {
        get
        {
            return this.windowState;
        }
        set
        {
            this.windowState = value;
        }
    }

    public Point WindowLocation
    {
        get
        {
            return new Point(this.windowLeft, this.windowTop);
        }
        set
        {
            this.windowLeft = value.X;
            this.windowTop = value.Y;
        }
    }

    public Size WindowSize
    {
        get
        {
            return new Size(this.windowWidth, this.windowHeight);
        }
        set
        {
            this.windowWidth = value.Width;
            this.windowHeight = value.Height;
        }
    }

    /// <summary>
    /// The overload without arguments reads the flag, and the one taking a bool sets it.
    /// </summary>
    public bool IsEnabled()
    {
        return this.isOpened;
    }

    public void IsEnabled(bool flag)
    {
        this.isOpened = flag;
    }

    public static ToolWindowSettings Instance()
    {
        return instance;
    }
}

/// <summary>
/// Has the same layout and behavior as ToolWindowSettings, with its own separate instance and
/// values.
/// </summary>
public class LogWindowSettings : IWindowSettings
{
    private FormWindowState windowState;

    private int windowTop;

    private int windowLeft;

    private int windowWidth;

    private int windowHeight;

    private bool isOpened;

    private readonly string configFullPath;

    private static LogWindowSettings instance = new LogWindowSettings();

    public FormWindowState WindowState
    {
        get
        {
            return this.windowState;
        }
        set
        {
            this.windowState = value;
        }
    }

    public Point WindowLocation
    {
        get
        {
            return new Point(this.windowLeft, this.windowTop);
        }
        set
        {
            this.windowLeft = value.X;
            this.windowTop = value.Y;
        }
    }

    public Size WindowSize
    {
        get
        {
            return new Size(this.windowWidth, this.windowHeight);
        }
        set
        {
            this.windowWidth = value.Width;
            this.windowHeight = value.Height;
        }
    }

    public bool IsEnabled()
    {
        return this.isOpened;
    }

    public void IsEnabled(bool flag)
    {
        this.isOpened = flag;
    }

    public static LogWindowSettings Instance()
    {
        return instance;
    }
}

/// <summary>
/// Adds a set of view values on top of the window fields. Each value is a pair of overloads: the
/// one without arguments returns it, and the one taking an argument stores it. No setter checks its
/// range, so zero and negative numbers are kept as given, and Title stays null until set.
/// </summary>
public class ViewSettings : IWindowSettings
{
    private FormWindowState windowState;

    private int windowTop;

    private int windowLeft;

    private int windowWidth;

    private int windowHeight;

    private int priority;

    private int rowHeight;

    private int pageSize;

    private int pageCount;

    private int offset;

    private int margin;

    private int sortColumn;

    private int sortOrder;

    private int depth;

    private bool isEnabled;

    private string title;

    private readonly string configFullPath;

    private static ViewSettings instance = new ViewSettings();

    public FormWindowState WindowState
    {
        get
        {
            return this.windowState;
        }
        set
        {
            this.windowState = value;
        }
    }

    public Point WindowLocation
    {
        get
        {
            return new Point(this.windowLeft, this.windowTop);
        }
        set
        {
            this.windowLeft = value.X;
            this.windowTop = value.Y;
        }
    }

    public Size WindowSize
    {
        get
        {
            return new Size(this.windowWidth, this.windowHeight);
        }
        set
        {
            this.windowWidth = value.Width;
            this.windowHeight = value.Height;
        }
    }

    /// <summary>
    /// Priority starts at 0 like every other int field here, until a caller sets it.
    /// </summary>
    public int Priority()
    {
        return this.priority;
    }

    public void Priority(int flag)
    {
        this.priority = flag;
    }

    public int RowHeight()
    {
        return this.rowHeight;
    }

    public void RowHeight(int flag)
    {
        this.rowHeight = flag;
    }

    public int PageSize()
    {
        return this.pageSize;
    }

    public void PageSize(int flag)
    {
        this.pageSize = flag;
    }

    public int PageCount()
    {
        return this.pageCount;
    }

    public void PageCount(int flag)
    {
        this.pageCount = flag;
    }

    public int Offset()
    {
        return this.offset;
    }

    public void Offset(int flag)
    {
        this.offset = flag;
    }

    public int Margin()
    {
        return this.margin;
    }

    public void Margin(int flag)
    {
        this.margin = flag;
    }

    public bool IsEnabled()
    {
        return this.isEnabled;
    }

    public void IsEnabled(bool flag)
    {
        this.isEnabled = flag;
    }

    public int SortColumn()
    {
        return this.sortColumn;
    }

    public void SortColumn(int flag)
    {
        this.sortColumn = flag;
    }

    public string Title()
    {
        return this.title;
    }

    public void Title(string flag)
    {
        this.title = flag;
    }

    public int SortOrder()
    {
        return this.sortOrder;
    }

    public void SortOrder(int flag)
    {
        this.sortOrder = flag;
    }

    public int Depth()
    {
        return this.depth;
    }

    public void Depth(int flag)
    {
        this.depth = flag;
    }

    public static ViewSettings Instance()
    {
        return instance;
    }
}

/// <summary>
/// Has only static members. The private constructor keeps it from being instantiated.
/// </summary>
public class SettingsPersistence
{
    private SettingsPersistence()
    {
    }

    /// <summary>
    /// Loads the stores in a fixed order. LoadEntries catches its own exceptions and so cannot stop
    /// the sequence, but a throw from another call skips the remaining loads, and the outer catch
    /// hides it.
    /// </summary>
    public static void LoadAll()
    {
        try
        {
            ProfileStore.Instance().Load();
            XmlEntryStore.Instance().LoadEntries();
            HistoryStore.Instance().Load();
            RepositoryFolderList.Instance().LoadFile();
            SessionStore.Instance().Load();
        }
        catch
        {
        }

    }

    /// <summary>
    /// Saves in the same order as LoadAll. SaveEntries swallows its own errors, while a throw from
    /// another store stops the saves after it.
    /// </summary>
    public static void SaveAll()
    {
        try
        {
            ProfileStore.Instance().Save();
            XmlEntryStore.Instance().SaveEntries();
            HistoryStore.Instance().Save();
            RepositoryFolderList.Instance().SaveFile();
            SessionStore.Instance().Save();
        }
        catch
        {
        }
    }
}

/// <summary>
/// Has the same window-state, location and size handling as MainWindowSettings, with its own
/// instance.
/// </summary>
public class SearchWindowSettings : IWindowSettings
{
    private FormWindowState windowState;

    private int windowTop;

    private int windowLeft;

    private int windowWidth;

    private int windowHeight;

    private readonly string configFullPath;

    private static SearchWindowSettings instance = new SearchWindowSettings();

    public FormWindowState WindowState
    {
        get
        {
            return this.windowState;
        }
        set
        {
            this.windowState = value;
        }
    }

    public Point WindowLocation
    {
        get
        {
            return new Point(this.windowLeft, this.windowTop);
        }
        set
        {
            this.windowLeft = value.X;
            this.windowTop = value.Y;
        }
    }

    public Size WindowSize
    {
        get
        {
            return new Size(this.windowWidth, this.windowHeight);
        }
        set
        {
            this.windowWidth = value.Width;
            this.windowHeight = value.Height;
        }
    }

    public static SearchWindowSettings Instance()
    {
        return instance;
    }
}

/// <summary>
/// Works like MainWindowSettings, keeping its own separate window values.
/// </summary>
public class DialogSettings : IWindowSettings
{
    private FormWindowState windowState;

    private int windowTop;

    private int windowLeft;

    private int windowWidth;

    private int windowHeight;

    private readonly string configFullPath;

    private static DialogSettings instance = new DialogSettings();

    public FormWindowState WindowState
    {
        get
        {
            return this.windowState;
        }
        set
        {
            this.windowState = value;
        }
    }

    public Point WindowLocation
    {
        get
        {
            return new Point(this.windowLeft, this.windowTop);
        }
        set
        {
            this.windowLeft = value.X;
            this.windowTop = value.Y;
        }
    }

    public Size WindowSize
    {
        get
        {
            return new Size(this.windowWidth, this.windowHeight);
        }
        set
        {
            this.windowWidth = value.Width;
            this.windowHeight = value.Height;
        }
    }

    public static DialogSettings Instance()
    {
        return instance;
    }
}

/// <summary>
/// Works like MainWindowSettings. Getters return fresh Point and Size values built from the stored
/// ints.
/// </summary>
public class ChildWindowSettings : IWindowSettings
{
    private FormWindowState windowState;

    private int windowTop;

    private int windowLeft;

    private int windowWidth;

    private int windowHeight;

    private readonly string configFullPath;

    private static ChildWindowSettings instance = new ChildWindowSettings();

    public FormWindowState WindowState
    {
        get
        {
            return this.windowState;
        }
        set
        {
            this.windowState = value;
        }
    }

    public Point WindowLocation
    {
        get
        {
            return new Point(this.windowLeft, this.windowTop);
        }
        set
        {
            this.windowLeft = value.X;
            this.windowTop = value.Y;
        }
    }

    public Size WindowSize
    {
        get
        {
            return new Size(this.windowWidth, this.windowHeight);
        }
        set
        {
            this.windowWidth = value.Width;
            this.windowHeight = value.Height;
        }
    }

    public static ChildWindowSettings Instance()
    {
        return instance;
    }
}
