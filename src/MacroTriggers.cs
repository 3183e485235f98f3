using System;
using System.Windows.Forms;
using System.Xml;

using BriraVik.Exceptions.Base;

/// <summary>
/// All trigger settings of one macro: run on startup, hotkey, typed magic keys, a window appearing
/// or disappearing, and the schedules.
/// </summary>
public class MacroTriggers : IMacroTriggers {
    /// <summary>
    /// A new instance has every trigger off, empty strings and Keys.None, so no trigger is active
    /// until a setter, Load or CopyFrom turns one on.
    /// </summary>
    private bool runOnStartup;
    private bool runOnHotkey;
    private bool runOnMagicKey;
    private bool runOnWindowAppears;
    private bool runOnWindowDisappears;

    /// <summary>
    /// The string fields are never null: the setters turn null into "", and Load assigns only
    /// InnerText, which is never null.
    /// </summary>
    private string magicKeys = "";
    private bool deleteMagicKeys;

    /// <summary>
    /// Keys.None stands for no key; Save writes it as "None", and Load parses that name back.
    /// </summary>
    private Keys hotkeyChar = Keys.None;
    private bool hotkeyCtrl;
    private bool hotkeyShift;
    private bool hotkeyAlt;
    private bool hotkeyWin;

    private bool windowAppearTitleEnabled;
    private string windowAppearTitle = "";
    private bool windowAppearClassEnabled;
    private string windowAppearClass = "";
    private bool windowAppearTriggerOnlyOnce;

    private bool windowDisappearTitleEnabled;
    private string windowDisappearTitle = "";
    private bool windowDisappearClassEnabled;
    private string windowDisappearClass = "";
    private bool windowDisappearTriggerOnlyOnce;

    private readonly TriggerCollection scheduleTriggers = new TriggerCollection();

    public bool RunOnStartup {
        get { return runOnStartup; }
        set { runOnStartup = value; }
    }

    public bool RunOnHotkey {
        get { return runOnHotkey; }
        set { runOnHotkey = value; }
    }

    public bool RunOnMagicKey {
        get { return runOnMagicKey; }
        set { runOnMagicKey = value; }
    }

    public bool RunOnWindowAppears {
        get { return runOnWindowAppears; }
        set { runOnWindowAppears = value; }
    }

    public bool RunOnWindowDisappears {
        get { return runOnWindowDisappears; }
        set { runOnWindowDisappears = value; }
    }

    public string MagicKeys {
        get { return magicKeys; }
        set { magicKeys = value ?? ""; }
    }

    public bool DeleteMagicKeys {
        get { return deleteMagicKeys; }
        set { deleteMagicKeys = value; }
    }

    public Keys HotkeyChar {
        get { return hotkeyChar; }
        set { hotkeyChar = value; }
    }

    public bool HotkeyCtrl {
        get { return hotkeyCtrl; }
        set { hotkeyCtrl = value; }
    }

    public bool HotkeyShift {
        get { return hotkeyShift; }
        set { hotkeyShift = value; }
    }

    public bool HotkeyAlt {
        get { return hotkeyAlt; }
        set { hotkeyAlt = value; }
    }

    public bool HotkeyWin {
        get { return hotkeyWin; }
        set { hotkeyWin = value; }
    }

    public bool WindowAppear_TitleEnabled {
        get { return windowAppearTitleEnabled; }
        set { windowAppearTitleEnabled = value; }
    }

    public string WindowAppear_Title {
        get { return windowAppearTitle; }
        set { windowAppearTitle = value ?? ""; }
    }

    public bool WindowAppear_ClassEnabled {
        get { return windowAppearClassEnabled; }
        set { windowAppearClassEnabled = value; }
    }

    public string WindowAppear_Class {
        get { return windowAppearClass; }
        set { windowAppearClass = value ?? ""; }
    }

    public bool WindowAppear_TriggerOnlyOnce {
        get { return windowAppearTriggerOnlyOnce; }
        set { windowAppearTriggerOnlyOnce = value; }
    }

    public bool WindowDisappear_TitleEnabled {
        get { return windowDisappearTitleEnabled; }
        set { windowDisappearTitleEnabled = value; }
    }

    public string WindowDisappear_Title {
        get { return windowDisappearTitle; }
        set { windowDisappearTitle = value ?? ""; }
    }

    public bool WindowDisappear_ClassEnabled {
        get { return windowDisappearClassEnabled; }
        set { windowDisappearClassEnabled = value; }
    }

    public string WindowDisappear_Class {
        get { return windowDisappearClass; }
        set { windowDisappearClass = value ?? ""; }
    }

    public bool WindowDisappear_TriggerOnlyOnce {
        get { return windowDisappearTriggerOnlyOnce; }
        set { windowDisappearTriggerOnlyOnce = value; }
    }

    /// <summary>
    /// There is no setter, so the collection instance stays the same for the object's lifetime;
    /// Load and CopyFrom refill it in place.
    /// </summary>
    public ITriggerCollection ScheduleTriggers {
        get { return scheduleTriggers; }
    }

    /// <summary>
    /// Writes one child element per setting; the schedules go inside a "ScheduleTriggers" element.
    /// </summary>
    public void Save(XmlElement root) {
        // Save only appends. If root already holds these elements, duplicates follow and Load
        // reads the first of each, because the element indexer returns the first child with a
        // matching name.
        WriteText(root, "RunOnStartup", XmlConvert.ToString(runOnStartup));
        WriteText(root, "RunOnHotkey", XmlConvert.ToString(runOnHotkey));
        WriteText(root, "RunOnMagicKey", XmlConvert.ToString(runOnMagicKey));
        WriteText(root, "RunOnWindowAppears", XmlConvert.ToString(runOnWindowAppears));
        WriteText(root, "RunOnWindowDisappears", XmlConvert.ToString(runOnWindowDisappears));

        WriteText(root, "MagicKeys", magicKeys);
        WriteText(root, "DeleteMagicKeys", XmlConvert.ToString(deleteMagicKeys));

        // The key is written by name, for example "F5" or "A".
        WriteText(root, "HotkeyKey", hotkeyChar.ToString());
        WriteText(root, "HotkeyCtrl", XmlConvert.ToString(hotkeyCtrl));
        WriteText(root, "HotkeyShift", XmlConvert.ToString(hotkeyShift));
        WriteText(root, "HotkeyAlt", XmlConvert.ToString(hotkeyAlt));
        WriteText(root, "HotkeyWin", XmlConvert.ToString(hotkeyWin));

        WriteText(root, "WindowAppearTitleEnabled", XmlConvert.ToString(windowAppearTitleEnabled));
        WriteText(root, "WindowAppearTitle", windowAppearTitle);
        WriteText(root, "WindowAppearClassEnabled", XmlConvert.ToString(windowAppearClassEnabled));
        WriteText(root, "WindowAppearClass", windowAppearClass);
        WriteText(root, "WindowAppearTriggerOnlyOnce", XmlConvert.ToString(windowAppearTriggerOnlyOnce));

        WriteText(root, "WindowDisappearTitleEnabled", XmlConvert.ToString(windowDisappearTitleEnabled));
        WriteText(root, "WindowDisappearTitle", windowDisappearTitle);
        WriteText(root, "WindowDisappearClassEnabled", XmlConvert.ToString(windowDisappearClassEnabled));
        WriteText(root, "WindowDisappearClass", windowDisappearClass);
        WriteText(root, "WindowDisappearTriggerOnlyOnce", XmlConvert.ToString(windowDisappearTriggerOnlyOnce));

        XmlElement schedules = root.OwnerDocument.CreateElement("ScheduleTriggers");
        root.AppendChild(schedules);
        scheduleTriggers.Save(schedules);
    }

    /// <summary>
    /// A setting whose element is missing keeps its current value.
    /// </summary>
    public void Load(XmlElement root) {
        string text;

        try {
            // A failing element stops Load partway: settings read before it keep their new values
            // and later ones keep their old values. For example, a bad "HotkeyKey" leaves the
            // RunOn flags and magic keys updated, while the hotkey and window settings stay as
            // they were.
            if ((text = ReadText(root, "RunOnStartup")) != null) {
                // XmlConvert.ToBoolean accepts "true", "false", "1" and "0". An empty or other
                // value throws FormatException, which is wrapped below.
                runOnStartup = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "RunOnHotkey")) != null) {
                runOnHotkey = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "RunOnMagicKey")) != null) {
                runOnMagicKey = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "RunOnWindowAppears")) != null) {
                runOnWindowAppears = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "RunOnWindowDisappears")) != null) {
                runOnWindowDisappears = XmlConvert.ToBoolean(text);
            }

            if ((text = ReadText(root, "MagicKeys")) != null) {
                // An empty element yields "" rather than null, so a present but empty string
                // setting clears the value instead of keeping it.
                magicKeys = text;
            }
            if ((text = ReadText(root, "DeleteMagicKeys")) != null) {
                deleteMagicKeys = XmlConvert.ToBoolean(text);
            }

            if ((text = ReadText(root, "HotkeyKey")) != null) {
                // Enum.Parse is case-sensitive. An empty or unknown name throws ArgumentException,
                // so an empty element fails the load instead of resetting to Keys.None. Numeric
                // text is accepted even without a named value.
                hotkeyChar = (Keys)Enum.Parse(typeof(Keys), text);
            }
            if ((text = ReadText(root, "HotkeyCtrl")) != null) {
                hotkeyCtrl = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "HotkeyShift")) != null) {
                hotkeyShift = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "HotkeyAlt")) != null) {
                hotkeyAlt = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "HotkeyWin")) != null) {
                hotkeyWin = XmlConvert.ToBoolean(text);
            }

            if ((text = ReadText(root, "WindowAppearTitleEnabled")) != null) {
                windowAppearTitleEnabled = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "WindowAppearTitle")) != null) {
                windowAppearTitle = text;
            }
            if ((text = ReadText(root, "WindowAppearClassEnabled")) != null) {
                windowAppearClassEnabled = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "WindowAppearClass")) != null) {
                windowAppearClass = text;
            }
            if ((text = ReadText(root, "WindowAppearTriggerOnlyOnce")) != null) {
                windowAppearTriggerOnlyOnce = XmlConvert.ToBoolean(text);
            }

            if ((text = ReadText(root, "WindowDisappearTitleEnabled")) != null) {
                windowDisappearTitleEnabled = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "WindowDisappearTitle")) != null) {
                windowDisappearTitle = text;
            }
            if ((text = ReadText(root, "WindowDisappearClassEnabled")) != null) {
                windowDisappearClassEnabled = XmlConvert.ToBoolean(text);
            }
            if ((text = ReadText(root, "WindowDisappearClass")) != null) {
                windowDisappearClass = text;
            }
            if ((text = ReadText(root, "WindowDisappearTriggerOnlyOnce")) != null) {
                windowDisappearTriggerOnlyOnce = XmlConvert.ToBoolean(text);
            }
        }
        catch (Exception ex) when (ex is FormatException || ex is ArgumentException) {
            // Only parse errors are wrapped. Any other exception propagates unchanged.
            throw ExceptionFactory.CreateInvalidValueException("Invalid trigger setting: " + ex.Message, ex);
        }

        // This runs outside the try, so errors from the schedules are not wrapped, and it is
        // reached only if every setting above parsed. A missing element leaves the current
        // schedules untouched.
        XmlElement schedules = root["ScheduleTriggers"];
        if (schedules != null) {
            scheduleTriggers.Load(schedules);
        }
    }

    /// <summary>
    /// Copies every setting; the schedules are copied too, not shared.
    /// </summary>
    public void CopyFrom(IMacroTriggers source) {
        runOnStartup = source.RunOnStartup;
        runOnHotkey = source.RunOnHotkey;
        runOnMagicKey = source.RunOnMagicKey;
        runOnWindowAppears = source.RunOnWindowAppears;
        runOnWindowDisappears = source.RunOnWindowDisappears;

        // String values go through the property setters, so a null from source is stored as "".
        // The other values are assigned to the fields directly.
        MagicKeys = source.MagicKeys;
        deleteMagicKeys = source.DeleteMagicKeys;

        hotkeyChar = source.HotkeyChar;
        hotkeyCtrl = source.HotkeyCtrl;
        hotkeyShift = source.HotkeyShift;
        hotkeyAlt = source.HotkeyAlt;
        hotkeyWin = source.HotkeyWin;

        windowAppearTitleEnabled = source.WindowAppear_TitleEnabled;
        WindowAppear_Title = source.WindowAppear_Title;
        windowAppearClassEnabled = source.WindowAppear_ClassEnabled;
        WindowAppear_Class = source.WindowAppear_Class;
        windowAppearTriggerOnlyOnce = source.WindowAppear_TriggerOnlyOnce;

        windowDisappearTitleEnabled = source.WindowDisappear_TitleEnabled;
        WindowDisappear_Title = source.WindowDisappear_Title;
        windowDisappearClassEnabled = source.WindowDisappear_ClassEnabled;
        WindowDisappear_Class = source.WindowDisappear_Class;
        windowDisappearTriggerOnlyOnce = source.WindowDisappear_TriggerOnlyOnce;

        scheduleTriggers.CopyFrom(source.ScheduleTriggers);
    }

    /// <summary>
    /// Elements are appended in call order. Load looks them up by name, so the order does not
    /// matter when reading.
    /// </summary>
    private static void WriteText(XmlElement root, string name, string value) {
        XmlElement element = root.OwnerDocument.CreateElement(name);
        element.InnerText = value;
        root.AppendChild(element);
    }

    /// <summary>
    /// Null means the element is missing. An empty element returns "".
    /// </summary>
    private static string ReadText(XmlElement root, string name) {
        XmlElement element = root[name];
        return element == null ? null : element.InnerText;
    }
}
