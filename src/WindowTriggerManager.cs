/*
 * Turns window notifications from a native hook into macro runs. InstallHook registers a message
 * id, hands it with the main window handle to MacroHookNative and starts its listener.
 * HandleHookMessage then routes each event code and window handle to CheckNewWindow or
 * CheckClosedWindow. Those pass the window's title and class to every appear and disappear
 * trigger. Each trigger matches them against its own settings, tracks matching handles and asks
 * the shared macro engine to run its macro. Triggers carry their macro's URI so they can be
 * deleted or replaced together, and Dispose shuts the hooks down only while the id is nonzero.
 */
using System;
using System.Collections.Generic;
using BriraVik.Exceptions.Base;
using BriraVik.Exceptions.Execution;

public partial class WindowTriggerManager : IMacroTriggerManager, IDisposable {
	/// <summary>
	/// Gets the hook identifier.
	/// </summary>
	public uint GetHookMessageId() {
		return hookMessageId;
	}

	/// <summary>
	/// Sets the hook identifier.
	/// </summary>
	public void SetHookMessageId(uint value) {
		hookMessageId = value;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="WindowTriggerManager"/> class.
	/// </summary>
	public WindowTriggerManager(IMacroEngine macroEngine) {
		// The tracked window starts as the zero handle with empty title and class. CheckNewWindow
		// ignores zero handles, so the first real notification never counts as a repeat.
		currentWindow = IntPtr.Zero;
		currentTitle = "";
		currentClass = "";
		this.macroEngine = macroEngine;
		windowAppearTriggers = new LinkedList<WindowAppearTrigger>();
		windowDisappearTriggers = new LinkedList<WindowDisappearTrigger>();
	}

	/// <summary>
	/// Starts the automation.
	/// </summary>
	public uint InstallHook(IntPtr mainWindowHandle) {
		// The message name gets a random suffix from 0 to 99998.
		SetHookMessageId(RegisterHookMessage(StringDecoder.Decode("ᒶᒶᒭᒱᓘᓘᓔᒶᓜᓐᓟᒚᒗᒙᓈ") + new Random().Next(0, 99999)));

		// A zero id means the message could not be registered. Dispose treats zero as not
		// installed, so the method stops here before any native setup.
		if (GetHookMessageId() == 0) {
			throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓌᓛᓎᓊᓝᓎᒉᓊᒉᓌᓘᓖᓖᓞᓗᓒᓌᓊᓝᓒᓘᓗᒉᓌᓑᓊᓗᓗᓎᓕᒉᓏᓘᓛᒉᒶᓊᓌᓛᓘᒶᒭᒗᒱᓘᓘᓔᒗᓍᓕᓕᒗᒉᓀᓒᓗᓍᓘᓠᒉᓝᓛᓒᓐᓐᓎᓛᓜᒉᓊᓛᓎᒉᓍᓒᓜᓊᓋᓕᓎᓍᒗ"));
		}
		
		// The listener is only started after the native side has accepted the main window and the
		// id. Each failure raises an exception with the id still stored, so a later Dispose still
		// calls ShutdownAllHooks.
		if (!MacroHookNative.InitMessagingProtocol(mainWindowHandle, GetHookMessageId())) {
			throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓒᓗᓒᓝᓒᓊᓕᓒᓣᓎᒉᒶᓊᓌᓛᓘᒶᒭᒗᒱᓘᓘᓔᒗᓍᓕᓕᒗᒉᓀᓒᓗᓍᓘᓠᒉᓝᓛᓒᓐᓐᓎᓛᓜᒉᓊᓛᓎᒉᓍᓒᓜᓊᓋᓕᓎᓍᒗ"));
		}

		if (!MacroHookNative.StartWindowListener()) {
			throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓜᓝᓊᓛᓝᒉᓝᓑᓎᒉᓠᓒᓗᓍᓘᓠᒉᓕᓒᓜᓝᓎᓗᓎᓛᒗᒉᓀᓒᓗᓍᓘᓠᒉᓝᓛᓒᓐᓐᓎᓛᓜᒉᓊᓛᓎᒉᓍᓒᓜᓊᓋᓕᓎᓍᒗ"));
		}

		return GetHookMessageId();
	}

	~WindowTriggerManager() {
		this.Dispose();
	}

	public void Dispose() {
		try {
			// The id doubles as the installed flag. Resetting it to zero after ShutdownAllHooks
			// makes a second call do nothing, such as the finalizer running after an explicit
			// Dispose.
			if (GetHookMessageId() != 0) {
				MacroHookNative.ShutdownAllHooks();
				SetHookMessageId(0);
			}
		} catch (Exception) {
			// Macro is already disposed
		}
	}

	public void UpdateMacroTriggers(IMacro macroObject, IMacroUri previousMacroUri) {
		// Removal uses the previous URI, so triggers stored under the macro's former location are
		// dropped before AddNewMacroTriggers runs for the macro object.
		DeleteMacroTriggers(previousMacroUri);
		AddNewMacroTriggers(macroObject);
	}

	public void DeleteMacroTriggers(IMacroUri uri) {
		// Matches are collected first and removed in a second pass, because removing from a
		// LinkedList while foreach enumerates it throws InvalidOperationException. Every trigger
		// whose identity equals the URI is removed, duplicates included.
		LinkedList<WindowAppearTrigger> removeStart = new LinkedList<WindowAppearTrigger>();
		foreach (WindowAppearTrigger startData in windowAppearTriggers) {
			if (startData.identity.IsEqualUri(uri)) {
				removeStart.AddLast(startData);
			}
		}
		foreach (WindowAppearTrigger startData in removeStart) {
			windowAppearTriggers.Remove(startData);
		}

		LinkedList<WindowDisappearTrigger> removeStop = new LinkedList<WindowDisappearTrigger>();
		foreach (WindowDisappearTrigger stopData in windowDisappearTriggers) {
			if (stopData.identity.IsEqualUri(uri)) {
				removeStop.AddLast(stopData);
			}
		}
		foreach (WindowDisappearTrigger stopData in removeStop) {
			windowDisappearTriggers.Remove(stopData);
		}
	}
    /// <summary>
    /// The Clear Method removes all Triggers.
    /// </summary>
    public void Clear() {
        // Only the trigger lists are emptied; the hook id and the tracked current window keep
        // their values.
        this.windowAppearTriggers.Clear();
        this.windowDisappearTriggers.Clear();
    }

    public void HandleHookMessage(IntPtr eventCode, IntPtr hWnd) {
        // Codes 17 and 18 take the appear path and 16 the close path; any other code is ignored.
        switch ((int)eventCode) {
            case 17:
            case 18:
                CheckNewWindow(hWnd);
                break;
            case 16:
                CheckClosedWindow(hWnd);
                break;
            default :
                break;
        }
    }
    /// <summary>
    /// Checks if a new window for global triggers are opened.
    /// If a new window is opened, the execution of the triggerd macro starts.
    /// </summary>
    private void CheckNewWindow(IntPtr hWnd) {
		if (hWnd == IntPtr.Zero) {
			return;
		}

		try {
			// Any exception from reading the window or from a trigger is swallowed by the catch
			// below. An exception in one trigger also skips the remaining triggers for this event.
			WindowInfo wnd = new WindowInfo(hWnd);

			// A repeat notification for the handle already being tracked, whose stored title equals
			// the freshly read title, is dropped so that triggers are not checked twice.
			if (currentWindow == hWnd && currentTitle == wnd.GetWindowTitle()) {
                return;
            }

			// The same handle with a new title passes the check above, so a retitled window is
			// offered to the triggers again.
			currentWindow = hWnd;
			currentTitle = wnd.GetWindowTitle();
			currentClass = wnd.GetWindowClass();

			// Starter
			foreach (WindowAppearTrigger jobData in windowAppearTriggers) {
				// Every appear trigger sees every new or retitled window and decides on its own
				// whether to fire.
				jobData.UpdateEntry(hWnd, currentTitle, currentClass);
			}
			// Beender
			foreach (WindowDisappearTrigger jobData in windowDisappearTriggers) {
				// Disappear triggers record a first match here, or fire when a handle they tracked
				// stops matching.
				jobData.UpdateMatch(hWnd, currentTitle, currentClass);
			}
		} catch (Exception) {
			// Probleme beim holen der Window Daten.
		}

        return;
    }

    /// <summary>
	/// Checks if a existing trigger-window closes.
    /// </summary>
    private void CheckClosedWindow(IntPtr hWnd) {
		if (hWnd == IntPtr.Zero) {
            return;
        }

		try {
			// Starter
			foreach (WindowAppearTrigger jobData in windowAppearTriggers) {
				// Appear triggers only forget the closed handle, while disappear triggers fire for
				// it if it was still matched.
				jobData.RemoveEntry(hWnd);
			}
			// Beender
			foreach (WindowDisappearTrigger jobData in windowDisappearTriggers) {
				jobData.RemoveHandle(hWnd);
			}
		} catch (Exception) {
			// Probleme beim holen der Window Daten.
        }

        return;
    }

    private partial class WindowEntry {
		/// <summary>
		/// Stores a matching window's handle and last seen title; UpdateEntry compares that title
		/// to detect a retitle.
		/// </summary>
		public WindowEntry(IntPtr hWnd, String title) {
            Handle = IntPtr.Zero;
            Title = "";

            Handle = hWnd;
            Title = title;
        }
    }

    private partial class WindowAppearTrigger {
		public WindowAppearTrigger(IMacroUri uri, IMacroEngine macroEngine, Boolean titleEnabled, String windowTitle, Boolean classEnabled, String windowClass, Boolean triggerOnlyOnce) {
            // entries holds the windows that currently match; firedHandles is only filled when
            // triggerOnce is set.
            entries = new List<WindowEntry>();
            firedHandles = new List<IntPtr>();

			// The identity is rebuilt from the URI parts and is what DeleteMacroTriggers compares
			// against.
			identity = new ResourceLocation(uri.Repository, uri.Folder, uri.Name);
            this.titleEnabled = titleEnabled;
            this.windowTitle = windowTitle;
            this.classEnabled = classEnabled;
            this.windowClass = windowClass;
			triggerOnce = triggerOnlyOnce;
			this.macroEngine = macroEngine;
        }

        public void UpdateEntry(IntPtr hWnd, String title, String windowClassName) {
            // With neither title nor class enabled, the trigger matches nothing and keeps no
            // entries.
            if (!titleEnabled && !classEnabled) {
                return;
            }

            bool checked_correct = true;
            // Every enabled setting must pass; the class is only compared when the title check did
            // not already fail.
            if (titleEnabled && !MacroObject.Compare(windowTitle, title)) {
                checked_correct = false;
            }
            if (checked_correct && classEnabled && !MacroObject.Compare(windowClass, windowClassName)) {
                checked_correct = false;
            }

            WindowEntry source = null;

            bool found = false;
            foreach (WindowEntry win_entry in entries) {
                if (win_entry.Handle == hWnd) {
                    found = true;
                    source = win_entry;
                    break;
                }
            }

            // A tracked window that no longer matches is dropped without firing. A non-matching
            // unknown window falls through the checks below and nothing happens.
            if (!checked_correct) {
                if (found) {
                    entries.Remove(source);
                    return;
                }
            }

            if (checked_correct && !found) {
                entries.Add(new WindowEntry(hWnd, title));
                Fire(hWnd);
                return;
            }

            if (checked_correct) {
                if (found) {
                    if (titleEnabled) {
                        // Example: an entry stored as "Report 1" arrives as "Report 2" and still
                        // passes Compare, so its title is updated and it fires again. "REPORT 1"
                        // would not fire, since case is ignored. With triggerOnce, that second
                        // Fire returns early for the same handle.
                        if (!source.Title.Equals(title, StringComparison.CurrentCultureIgnoreCase)) {
                            source.Title = title;
                            Fire(hWnd);
                        }
                    }
                }
            }
        }
        public void RemoveEntry(IntPtr hWnd) {
            // The break right after Remove is required, because continuing to enumerate a List
            // after changing it throws.
            foreach (WindowEntry entry in entries) {
                if (entry.Handle == hWnd) {
                    entries.Remove(entry);
                    break;
                }
            }

            // Clearing the handle lets a later window that reuses the same handle value fire once
            // more.
            if (triggerOnce) {
                if (firedHandles.Contains(hWnd)) {
                    firedHandles.Remove(hWnd);
                }
            }
        }

        public void Fire(IntPtr hWnd) {
            // triggerOnce limits firing to once per handle until the window closes.
            if (triggerOnce) {
                if (firedHandles.Contains(hWnd)) {
                    return;
                }
                firedHandles.Add(hWnd);
            }

           
			try {
				// All failures to start the macro are swallowed so the hook handler keeps running.
				// MultipleInstanceException is caught on its own path.
				macroEngine.ExecuteMacro(identity);
			} catch (MultipleInstanceException) {
				// We ignore multiple instances, e.g. if a user presses F5 while he has write-access
			} catch {
				// Probleme beim dem Start des Makros.
			}
        }

        public override string ToString() {
            // Builds text from a decoded prefix, the two flags, both patterns and the identity,
            // joined by a decoded separator.
            return  StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᒉᒲᓗᓏᓘᒣᒉ") + 
                    titleEnabled + 
                    StringDecoder.Decode("ᒕᒉ") + 
                    windowTitle + 
                    StringDecoder.Decode("ᒕᒉ") + 
                    classEnabled + 
                    StringDecoder.Decode("ᒕᒉ") + 
                    windowClass + 
                    StringDecoder.Decode("ᒕᒉ") +
					identity;
        }
	}

	private partial class WindowDisappearTrigger {
		public WindowDisappearTrigger(IMacroUri uri, IMacroEngine macroEngine, Boolean titleEnabled, String windowTitle, Boolean classEnabled, String windowClass, Boolean triggerOnlyOnce) {
			// matchedHandles holds handles that currently match; firedHandles is only used with
			// triggerOnce.
			matchedHandles = new List<IntPtr>();
			firedHandles = new List<IntPtr>();

			identity = new ResourceLocation(uri.Repository, uri.Folder, uri.Name);
			this.titleEnabled = titleEnabled;
			this.windowTitle = windowTitle;
			this.classEnabled = classEnabled;
			this.windowClass = windowClass;
			triggerOnce = triggerOnlyOnce;
			this.macroEngine = macroEngine;
		}

		public void UpdateMatch(IntPtr hWnd, String title, String windowClassName) {
			if (!titleEnabled && !classEnabled) {
				return;
			}

			bool checked_correct = true;
			if (titleEnabled && !MacroObject.Compare(windowTitle, title)) {
				checked_correct = false;
			}
			if (checked_correct && classEnabled && !MacroObject.Compare(windowClass, windowClassName)) {
				checked_correct = false;
			}

			bool found = false;
			// Handles may be stored at most once, since a handle is only added when not already
			// present.
			if (matchedHandles.Contains(hWnd)) {
				found = true;
			}

			// A disappear trigger fires when a window it had matched stops matching, for example
			// after its title changes. It never fires on the first match.
			if (!checked_correct) {
				if (found) {
					matchedHandles.Remove(hWnd);
					Fire(hWnd);
					return;
				}
			}

			// A first match is only recorded and does not fire.
			if (checked_correct && !found) {
				matchedHandles.Add(hWnd);
				return;
			}
		}
		public void RemoveHandle(IntPtr hWnd) {
			// Fire runs before firedHandles is cleared. Trace with triggerOnce: a matched handle
			// is retitled and fires, is retitled back and matches again, then closes. Here Fire
			// returns early, and only afterwards is the handle removed.
			if (matchedHandles.Contains(hWnd)) {
				matchedHandles.Remove(hWnd);
				Fire(hWnd);
			}

			if (triggerOnce) {
				if (firedHandles.Contains(hWnd)) {
					firedHandles.Remove(hWnd);
				}
			}
		}

		public void Fire(IntPtr hWnd) {
			// Same once-per-handle rule and exception handling as the appear trigger's Fire.
			if (triggerOnce) {
				if (firedHandles.Contains(hWnd)) {
					return;
				}
				firedHandles.Add(hWnd);
			}


			try {
				macroEngine.ExecuteMacro(identity);
            } catch (MultipleInstanceException) {
                // We ignore multiple instances, e.g. if a user presses F5 while he has write-access
            } catch {
                // Probleme beim dem Start des Makros.
			}
		}

		public override string ToString() {
            // Uses the same format as the appear trigger's ToString.
            return StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᒉᒲᓗᓏᓘᒣᒉ") +
                    titleEnabled +
                    StringDecoder.Decode("ᒕᒉ") +
                    windowTitle +
                    StringDecoder.Decode("ᒕᒉ") +
                    classEnabled +
                    StringDecoder.Decode("ᒕᒉ") +
                    windowClass +
                    StringDecoder.Decode("ᒕᒉ") +
					identity;
		}
	}
}
