using System;

using System.Collections.Generic;




using System.Windows.Forms;

using System.Text;




  public partial class KeyTriggerManager : IMacroTriggerManager

  {

    private class HotkeyTrigger

    {
      //This field actually contains IMacroUri.
      public readonly IMacroUri TriggerMacroUri;

      public readonly Keys CombinedKey;

      public readonly bool AltKeyPressed;

      public readonly bool CtrlKeyPressed;

      public readonly bool ShiftKeyPressed;

      public readonly bool WinKeyPressed;


      public HotkeyTrigger(IMacroUri macroUri, Keys key, bool ctrl, bool alt, bool shift, bool winKey)

      {

        // The trigger keeps its own IMacroUri built from the parts, so later changes to the
        // caller's instance do not alter what this trigger matches.
        TriggerMacroUri = new ResourceLocation(macroUri.Repository, macroUri.Folder, macroUri.Name);

        CombinedKey     = key;

        CtrlKeyPressed  = ctrl;

        AltKeyPressed   = alt;

        ShiftKeyPressed = shift;

        WinKeyPressed   = winKey;

      }


      public override string ToString()
      {
        StringBuilder result;

        // Output looks like "Repo:<uri>,Key:Ctrl-Alt-F5"; the Win flag is never written.
        result = new StringBuilder("Repo:" + TriggerMacroUri.ToString() + ",Key:");

        if (CtrlKeyPressed)

        {

          result.Append("Ctrl");

          if (AltKeyPressed || ShiftKeyPressed)

          {

            result.Append("-"); //dash

          }

        }


        if (AltKeyPressed)

        {

          result.Append("Alt");

          if (ShiftKeyPressed)

          {

            result.Append("-"); //dash

          }

        }


        if (ShiftKeyPressed)

        {

          result.Append("Shift");

        }


        // This dash is always added, so a trigger with no modifiers prints as "-F5".
        result.Append("-"); //dash

        result.Append(CombinedKey);

        return result.ToString();
      }

    }


    private class MagicKeysTrigger

    {

      //This field actually contains IMacroUri.

      public readonly IMacroUri TriggerMacroUri;

      public readonly string   MagicString;
      public readonly bool     DeleteMagicStringTextFromBoundWindow;


      public MagicKeysTrigger(IMacroUri macroUri, string magicKeys, bool deleteText)

      {

        TriggerMacroUri = new ResourceLocation(macroUri.Repository, macroUri.Folder, macroUri.Name);

        // Stored lower-cased so that matching against typed text does not depend on letter case.
        MagicString     = magicKeys.ToLower();

        DeleteMagicStringTextFromBoundWindow = deleteText;
        
      }

      public override string ToString()
      {
        return "Repo:" + TriggerMacroUri.ToString() + ",Key:" + MagicString;
      }

    }


    public KeyTriggerManager(IMacroEngine macroEngine)

    {

      _macroEngine               = macroEngine;

      // Hotkey triggers are grouped by main key; several macros can share one key, each with its
      // own modifier flags.
      _keyboardRegistry          = new Dictionary<Keys, LinkedList<HotkeyTrigger>>();

      _systemWideMagicStrings    = new LinkedList<MagicKeysTrigger>();

      _globalKeyHook             = new KeyboardHook();

      _globalKeyHook.KeyDown     += OnGlobalKeyDown;

      // Buffer of 256 typed characters used to match magic strings; it starts filled with '\0' and
      // the write position starts at 0.
      _charBuf                   = new char[256];

      for (int i = 0; i < 256; ++i)

      {

        _charBuf[i] = '\0';

      }

      _nextCharPos               = 0;

    }



    public void Start()

    {

      _globalKeyHook.StartHook();

    }



    /// <summary>
    /// Failures while unhooking the keyboard are swallowed, so shutdown always continues.
    /// </summary>
    public void Dispose()

    {

      try

      {

        _globalKeyHook.ShutDownHook();

      }

      catch (Exception)

      {

      }

    }


    public void UpdateMacroTriggers(IMacro macroObject, IMacroUri previousMacroUri)

    {

      // Remove before add: the old URI may differ from the new one after a rename, and adding
      // first would leave stale triggers behind.
      DeleteMacroTriggers(previousMacroUri);

      AddNewMacroTriggers(macroObject);

    }


    public void DeleteMacroTriggers(IMacroUri uri)

    {

      //Remove all registered hotkeys trigger this macro.

      //Create a list of keys which will have no registered macros after macro deletion

      LinkedList<Keys> keyListToDelete = new LinkedList<Keys>();

      // Matches are collected first and removed afterwards, because changing a LinkedList or
      // Dictionary during foreach throws.
      foreach (KeyValuePair<Keys,LinkedList<HotkeyTrigger>> hotkeyCollection in _keyboardRegistry)

      {

        LinkedList<HotkeyTrigger> combinationList = hotkeyCollection.Value;

        //Create an array of combinationList to be deleted.

        //We can not delete combination in "foreach" so that's the reason for following.

        LinkedList<HotkeyTrigger> comboListToRemove = new LinkedList<HotkeyTrigger>();

        foreach (HotkeyTrigger kc in combinationList)

        {

          if (kc.TriggerMacroUri.IsEqualUri(uri))

          {

            comboListToRemove.AddLast(kc);

          }

        }



        foreach (HotkeyTrigger keyCombo in comboListToRemove )

        {

          combinationList.Remove(keyCombo);

        }



        //If there are no registered macros for a particular key add that key to list of keys to be deleted.

        if (combinationList.Count == 0)

        {

          // Keys whose list becomes empty are dropped after the loop, so the registry never holds
          // a key with no triggers.
          keyListToDelete.AddLast(hotkeyCollection.Key);

        }

      }



      //Remove key from registry which has no registered macros.

      foreach (Keys key in keyListToDelete)

      {

          _keyboardRegistry.Remove(key);

      }



      //Remove all magic strings of this macro

      LinkedList<MagicKeysTrigger> magicStringForRemoval = new LinkedList<MagicKeysTrigger>();

      foreach (MagicKeysTrigger magicString in _systemWideMagicStrings)

      {

        if (magicString.TriggerMacroUri.IsEqualUri(uri))

        {

          magicStringForRemoval.AddLast(magicString);

        }

      }

      foreach (MagicKeysTrigger magicString in magicStringForRemoval)

      {

        _systemWideMagicStrings.Remove(magicString);

      }

    }

    public void Clear()
    {
      //Remove all registerd hotkeys

      _keyboardRegistry.Clear();

      //Remove all registered magic strings.

      _systemWideMagicStrings.Clear();
    }


  }
