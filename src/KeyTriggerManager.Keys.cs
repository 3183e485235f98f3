using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Hotkey and typed "magic keys" triggers, fed by the global keyboard hook.
/// </summary>
public partial class KeyTriggerManager
{
    private readonly IMacroEngine _macroEngine;
    /// <summary>
    /// Hotkeys are grouped by key code, so a key press only looks at the triggers for that key.
    /// </summary>
    private readonly Dictionary<Keys, LinkedList<HotkeyTrigger>> _keyboardRegistry;
    private readonly LinkedList<MagicKeysTrigger> _systemWideMagicStrings;
    private readonly KeyboardHook _globalKeyHook;
    /// <summary>
    /// Ring buffer of recently typed characters. _nextCharPos is the slot the next character goes
    /// into, which is also the oldest character once the buffer has wrapped.
    /// </summary>
    private readonly char[] _charBuf;
    private int _nextCharPos;

    public void AddNewMacroTriggers(IMacro macroObject)
    {
        IMacroTriggers triggers = macroObject.GetCloneOfTriggers();
        IMacroUri uri = new ResourceLocation(macroObject.Repository, macroObject.Folder, macroObject.Name);
        if (triggers.RunOnHotkey)
        {
            LinkedList<HotkeyTrigger> combinations;
            if (!_keyboardRegistry.TryGetValue(triggers.HotkeyChar, out combinations))
            {
                combinations = new LinkedList<HotkeyTrigger>();
                _keyboardRegistry.Add(triggers.HotkeyChar, combinations);
            }
            // Several macros may share a key, and nothing removes duplicates, so every matching
            // entry fires.
            combinations.AddLast(new HotkeyTrigger(uri, triggers.HotkeyChar, triggers.HotkeyCtrl, triggers.HotkeyAlt, triggers.HotkeyShift, triggers.HotkeyWin));
        }
        // An empty magic string is never registered.
        if (triggers.RunOnMagicKey && triggers.MagicKeys.Length > 0)
        {
            _systemWideMagicStrings.AddLast(new MagicKeysTrigger(uri, triggers.MagicKeys, triggers.DeleteMagicKeys));
        }
    }

    /// <summary>
    /// Runs the macros whose hotkey was pressed, then adds the typed character to the buffer of
    /// recent keys and runs the macros whose magic keys it ends with.
    /// </summary>
    private void OnGlobalKeyDown(object sender, KeyEventArgs e)
    {
        LinkedList<HotkeyTrigger> combinations;
        if (_keyboardRegistry.TryGetValue(e.KeyCode, out combinations))
        {
            foreach (HotkeyTrigger trigger in combinations)
            {
                // Modifiers must match exactly, so Ctrl+Shift+K does not fire a Ctrl+K hotkey.
                if (trigger.CtrlKeyPressed == e.Control && trigger.AltKeyPressed == e.Alt
                    && trigger.ShiftKeyPressed == e.Shift && trigger.WinKeyPressed == _globalKeyHook.IsWinKeyDown)
                {
                    RunTriggeredMacro(trigger.TriggerMacroUri, new KeyboardState(true, e.KeyCode, false, 0));
                }
            }
        }

        // Keys with no character return here and leave the buffer untouched, so they do not
        // interrupt a magic string being typed.
        char typed = KeyToChar(e);
        if (typed == '\0')
        {
            return;
        }
        _charBuf[_nextCharPos] = typed;
        _nextCharPos = (_nextCharPos + 1) % _charBuf.Length;
        foreach (MagicKeysTrigger trigger in _systemWideMagicStrings)
        {
            if (EndsWithTyped(trigger.MagicString))
            {
                // The length lets the run erase exactly the typed magic keys.
                RunTriggeredMacro(trigger.TriggerMacroUri, new KeyboardState(false, e.KeyCode, trigger.DeleteMagicStringTextFromBoundWindow, trigger.MagicString.Length));
            }
        }
    }

    private void RunTriggeredMacro(IMacroUri uri, IKeyboardState args)
    {
        try
        {
            _macroEngine.ExecuteMacro(uri, args);
        }
        catch
        {
            // A macro that is already running or cannot run does not stop the keyboard hook.
        }
    }

    private bool EndsWithTyped(string text)
    {
        // A string longer than the buffer can never match, because its first characters would
        // already be overwritten.
        if (text.Length == 0 || text.Length > _charBuf.Length)
        {
            return false;
        }
        for (int i = 0; i < text.Length; i++)
        {
            // Adding the buffer length keeps the dividend non-negative. For example, with length
            // 8, _nextCharPos 2 and a 3-character text, the positions read are 7, 0 and 1.
            int position = (_nextCharPos - text.Length + i + _charBuf.Length) % _charBuf.Length;
            if (_charBuf[position] != text[i])
            {
                return false;
            }
        }
        return true;
    }

    private static char KeyToChar(KeyEventArgs e)
    {
        if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
        {
            // Letters always come out lower case, whatever the state of Shift or Caps Lock, so
            // only lower-case magic strings can match.
            return (char)('a' + (e.KeyCode - Keys.A));
        }
        if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
        {
            return (char)('0' + (e.KeyCode - Keys.D0));
        }
        if (e.KeyCode == Keys.Space)
        {
            return ' ';
        }
        return '\0';
    }
}

/// <summary>
/// What a triggered run must do to the keyboard first: release the keys of the hotkey, or erase
/// the typed magic keys.
/// </summary>
public class KeyboardState : IKeyboardState
{
    private readonly bool resetKeyboardState;
    private readonly Keys currentDownKey;
    private readonly bool deleteMagicKeys;
    private readonly int magicKeysLength;

    public KeyboardState(bool resetKeyboardState, Keys currentDownKey, bool deleteMagicKeys, int magicKeysLength)
    {
        this.resetKeyboardState = resetKeyboardState;
        this.currentDownKey = currentDownKey;
        this.deleteMagicKeys = deleteMagicKeys;
        this.magicKeysLength = magicKeysLength;
    }

    public bool ResetKeyboardState { get { return resetKeyboardState; } }
    public Keys CurrentDownKey { get { return currentDownKey; } }
    public bool DeleteMagicKeys { get { return deleteMagicKeys; } }
    public int MagicKeysLength { get { return magicKeysLength; } }
}
