/*
 * Describes when a macro runs: at startup, on a hotkey, on a magic-key sequence, when a window
 * appears or disappears, and on schedules. Each kind has its own Run flag and its own settings.
 * The whole set is written to and read from an XmlElement, or copied from another instance with
 * CopyFrom.
 */
using System.Windows.Forms;
using System.Xml;


public interface IMacroTriggers {
    #region Properties

    #region Startup
    bool RunOnStartup {
      get;
      set;
    }
    #endregion
    #region Hotkey
    bool RunOnHotkey {
      get;
      set;
    }
    #endregion

    #region MagicKey
    bool RunOnMagicKey {
      get;
      set;
    }
    #endregion

    #region WindowAppears
    bool RunOnWindowAppears {
      get;
      set;
    }
    #endregion

    #region WindowDisappears
    bool RunOnWindowDisappears {
      get;
      set;
    }
    #endregion

    #region MagicKey
    /// <summary>
    /// Magic-key settings that go with RunOnMagicKey: the key text and a DeleteMagicKeys flag.
    /// </summary>
    string MagicKeys {
      get;
      set;
    }

    bool DeleteMagicKeys {
      get;
      set;
    }
    #endregion

    #region Hotkey
    /// <summary>
    /// A hotkey is a Windows Forms Keys value plus separate Ctrl, Shift, Alt and Win modifier
    /// flags.
    /// </summary>
    Keys HotkeyChar {
      get;
      set;
    }
    
    bool HotkeyCtrl {
      get;
      set;
    }
    
    bool HotkeyShift {
      get;
      set;
    }
    
    bool HotkeyAlt {
      get;
      set;
    }
    
    bool HotkeyWin {
      get;
      set;
    }
    #endregion

    #region WindowAppears
    /// <summary>
    /// A window can be matched by title, by class or by both, each part switched by its own Enabled
    /// flag, and TriggerOnlyOnce is stored alongside them.
    /// </summary>
    bool WindowAppear_TitleEnabled {
      get;
      set;
    }
    
    string WindowAppear_Title {
      get;
      set;
    }
    
    bool WindowAppear_ClassEnabled {
      get;
      set;
    }
    
    string WindowAppear_Class {
      get;
      set;
    }
    
    bool WindowAppear_TriggerOnlyOnce {
      get;
      set;
    }
    #endregion

    #region WindowDisappears
    /// <summary>
    /// Same layout as the window-appears settings, for the disappear trigger.
    /// </summary>
    bool WindowDisappear_TitleEnabled {
      get;
      set;
    }
    
    string WindowDisappear_Title {
      get;
      set;
    }
    
    bool WindowDisappear_ClassEnabled {
      get;
      set;
    }
    
    string WindowDisappear_Class {
      get;
      set;
    }
    
    bool WindowDisappear_TriggerOnlyOnce {
      get;
      set;
    }
    #endregion

    #region ScheduleTriggers
    /// <summary>
    /// Schedules sit in a separate ITriggerCollection that has its own Save, Load and CopyFrom.
    /// </summary>
    ITriggerCollection ScheduleTriggers {
      get;
    }
    #endregion
    #endregion // Properties

    #region Methods
    void Save( XmlElement root);
    void Load( XmlElement root);
    void CopyFrom( IMacroTriggers source);
    #endregion // Methods
}
