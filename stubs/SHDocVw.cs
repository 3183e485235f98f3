// Stand-in for Internet Explorer's automation objects (SHDocVw, "Microsoft Internet Controls"),
// which are not on this machine: a browser without a window. Navigate reads the address's content
// for real (file: and http: addresses through WebRequest) on a worker thread, busy until it is
// read, and serves it as the document (see MsHtml.cs); back and forward follow the history.
// ShellWindows lists the browsers open in this process. Only the members BrowserController calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using mshtml;

namespace SHDocVw
{
    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED = 0,
        READYSTATE_LOADING = 1,
        READYSTATE_COMPLETE = 4
    }

    public class InternetExplorer
    {
        // Without a home or search page set, both open the empty page.
        private const string HomePage = "about:blank";

        internal static readonly List<InternetExplorer> Open = new List<InternetExplorer>();
        private static int lastHandle;

        private readonly List<string> history = new List<string>();
        private int current = -1;
        // Counts the navigations: a page read after a newer navigation or a stop is dropped.
        private int navigation;

        public InternetExplorer()
        {
            HWND = Interlocked.Increment(ref lastHandle);
            lock (Open)
            {
                Open.Add(this);
            }
        }

        public int HWND { get; private set; }
        public bool Visible { get; set; }
        public bool AddressBar { get; set; } = true;
        public bool MenuBar { get; set; } = true;
        public bool StatusBar { get; set; } = true;
        public int ToolBar { get; set; } = 1;
        public bool TheaterMode { get; set; }
        public string StatusText { get; private set; } = "";
        public bool Busy { get; private set; }
        public tagREADYSTATE ReadyState { get; private set; }
        public string LocationURL { get; private set; } = "";
        public string LocationName { get; private set; } = "";
        public object Document { get; private set; }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            lock (history)
            {
                history.RemoveRange(current + 1, history.Count - current - 1);
                history.Add(URL);
                Load(++current);
            }
        }

        public void GoBack()
        {
            Go(-1);
        }

        public void GoForward()
        {
            Go(1);
        }

        public void GoHome()
        {
            object none = "";
            Navigate(HomePage, ref none, ref none, ref none, ref none);
        }

        public void GoSearch()
        {
            GoHome();
        }

        public void Refresh()
        {
            lock (history)
            {
                Load(current);
            }
        }

        public void Stop()
        {
            lock (history)
            {
                navigation++;
                Busy = false;
                ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
                StatusText = "";
            }
        }

        public void Quit()
        {
            Stop();
            lock (Open)
            {
                Open.Remove(this);
            }
        }

        /// <summary>
        /// Moves through the history; like the browser, it refuses to go past either end.
        /// </summary>
        private void Go(int step)
        {
            lock (history)
            {
                if (current + step < 0 || current + step >= history.Count)
                {
                    throw new InvalidOperationException("There is no page to go to.");
                }
                current += step;
                Load(current);
            }
        }

        /// <summary>
        /// Opens the history's entry as a new document, read on a worker thread; called under the
        /// history's lock.
        /// </summary>
        private void Load(int entry)
        {
            int number = ++navigation;
            string url = history[entry];
            HTMLDocument page = new HTMLDocument();
            Document = page;
            Busy = true;
            ReadyState = tagREADYSTATE.READYSTATE_LOADING;
            StatusText = "Opening " + url;
            ThreadPool.QueueUserWorkItem(delegate
            {
                page.Load(url);
                lock (history)
                {
                    if (number == navigation)
                    {
                        LocationURL = page.url;
                        LocationName = page.title;
                        StatusText = "Done";
                        ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
                        Busy = false;
                    }
                }
            });
        }
    }

    public class InternetExplorerClass : InternetExplorer
    {
    }

    /// <summary>
    /// The browser windows open in this process.
    /// </summary>
    public class ShellWindows : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            lock (InternetExplorer.Open)
            {
                return InternetExplorer.Open.ToArray().GetEnumerator();
            }
        }
    }
}
