/*
 * Wraps one Internet Explorer automation object and forwards navigation, toolbar and status
 * members to it. The constructors either create the browser, start a separate process through
 * BrowserWindowLocator and attach to it by window handle, or attach by title or handle. The wait
 * methods poll IsNavigating every 500 ms, and the HTML properties cast the current document to the
 * MSHTML interface and read one value. Dispose releases the COM object until its reference count
 * is zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using SHDocVw;
using BriraVik.Exceptions.Base;
using System.Runtime.InteropServices;
using BriraVik.Common;
using mshtml;
using BriraVik.Step.Internet;

public partial class BrowserController : IDisposable
{
	/// <summary>
	/// vistaCompatMode only matters from OS major version 6 on. There, true starts an iexplore
	/// process and attaches to its main window by handle. On older systems, or with false, the
	/// browser is created directly as a COM object. Either way the window is made visible and left
	/// on about:blank.
	/// </summary>
	public BrowserController(bool vistaCompatMode)
	{
		mHangTimeoutMilliseconds = 10000;

		if (Environment.OSVersion.Version.Major < 6 || !vistaCompatMode)
		{
			ieInstance = new InternetExplorerClass();
			if (ieInstance == null)
			{
				throw ExceptionFactory.CreateIEException("Could not start the Internet Explorer browser, exiting...");
			}
			ieInstance.Visible = true;
			Navigate("about:blank");
			WaitForReady();

			// After the first wait settles, a 500 ms pause and a second wait also cover a busy
			// state that resumes right after the page first reports complete.
			Thread.Sleep(500);
			WaitForReady();
		}
		else
		{
			int ieWindowHandle;

			nint hWnd = BrowserWindowLocator.OpenNewInternetExplorerWindow();
			ieWindowHandle = (int)hWnd;

			// A zero handle means BrowserWindowLocator found no new iexplore window during its
			// polling, which is reported here as the browser not being installed.
			if (ieWindowHandle != 0)
			{
				this.CreateInstanceFromHWND(false, string.Empty, ieWindowHandle, 20, 500);
			}
			else
			{
				throw ExceptionFactory.CreateMMDBaseException("The Internet Explorer does not seem to be installed on this PC. Perform a rollback to a stable BriraVik version unless you find Internet Explorer on your PC.");
			}

			if (ieInstance == null)
			{
				throw ExceptionFactory.CreateIEException("Could not start the Internet Explorer browser, exiting...");
			}
			ieInstance.Visible = true;
			Navigate("about:blank");
			WaitForReady();

			Thread.Sleep(500);
			WaitForReady();
		}
	}

	/// <summary>
	/// Default of 10000 ms, read and replaced through Timeout; WaitForReady and the two WaitUntil
	/// methods do not read it.
	/// </summary>
	private int mHangTimeoutMilliseconds = 10000;

	public BrowserController(string title)
	{
		CreateInstanceFromTitle(true, title, 0, 10, 250);
		if (ieInstance == null)
		{
			throw ExceptionFactory.CreateIEException("IE could not be initiated from given title, perhaps the window does not exist?");
		}
	}

	public BrowserController(int hWnd)
	{
		CreateInstanceFromHWND(false, string.Empty, hWnd, 10, 250);
		if (ieInstance == null)
		{
			throw ExceptionFactory.CreateIEException("IE could not be initiated from given hWnd of the window, perhaps the window does not exist?");
		}
	}

	private bool mDisposed = false;

	/// <summary>
	/// Calls ReleaseComObject until it returns zero, dropping every reference this process holds.
	/// An exception is swallowed and leaves mDisposed false, so a later call tries again.
	/// </summary>
	public void Dispose()
	{
		if (!mDisposed)
		{
			try
			{
				int referenceCount;
				do
				{
					referenceCount = Marshal.ReleaseComObject(ieInstance);
				} while (referenceCount > 0);

				mDisposed = true;
			}
			catch
			{
			}
		}
	}

	static private void CleanupCOM(object comObject)
	{
		try
		{
			int referenceCount;
			do
			{
				referenceCount = Marshal.ReleaseComObject(comObject);
			} while (referenceCount > 0);
		}
		catch
		{
		}
	}

	private InternetExplorer ieInstance;

	public InternetExplorer IEClass
	{
		get { return ieInstance; }
	}

	public int Timeout
	{
		get { return mHangTimeoutMilliseconds; }
		set { mHangTimeoutMilliseconds = value; }
	}

	public nint HWND
	{ get { return ieInstance.HWND; } }

	public void StopNavigation()
	{
		ieInstance.Stop();
	}

	public void NavigateBack()
	{
		ieInstance.GoBack();
	}

	public void NavigateForward()
	{
		ieInstance.GoForward();
	}

	public void NavigateHome()
	{
		ieInstance.GoHome();
	}

	public void NavigateSearch()
	{
		ieInstance.GoSearch();
	}

	public void Reload()
	{
		ieInstance.Refresh();
	}

	public void CloseBrowser()
	{
		ieInstance.Quit();
		this.Dispose();
	}

	public bool AddressBar
	{
		get { return ieInstance.AddressBar; }
		set { ieInstance.AddressBar = value; }
	}

	public bool MenuBar
	{
		get { return ieInstance.MenuBar; }
		set { ieInstance.MenuBar = value; }
	}

	public bool StatusBar
	{
		get { return ieInstance.StatusBar; }
		set { ieInstance.StatusBar = value; }
	}

	public int ToolBar
	{
		get { return ieInstance.ToolBar; }
		set { ieInstance.ToolBar = value; }
	}

	public string StatusText
	{
		get { return ieInstance.StatusText; }
	}

	public bool IsBusy
	{
		get { return ieInstance.Busy; }
	}

	public string LocationUrl
	{
		get { return ieInstance.LocationURL; }
	}

	public bool TheaterMode
	{
		get { return ieInstance.TheaterMode; }
		set { ieInstance.TheaterMode = value; }
	}

	public void FocusDocument()
	{
		// Only this member checks for a missing document; the HTML properties below dereference
		// the cast result directly and end in a NullReferenceException when no document is loaded.
		if (ieInstance.Document != null)
		{
			((DispHTMLDocument)(HTMLDocument)ieInstance.Document).focus();
		}
	}

	public string DocumentHtml
	{
		get 
		{
			return ((DispHTMLDocument)(HTMLDocument)ieInstance.Document).documentElement.outerHTML;
		}
	}

	public string BodyHtml
	{
		get
		{
			return ((DispHTMLDocument)(HTMLDocument)ieInstance.Document).body.outerHTML;
		}
	}

	public string Charset
	{
		get
		{
			return ((DispHTMLDocument)(HTMLDocument)ieInstance.Document).charset;
		}
	}

	public string FileCreatedDate
	{
		get
		{
			return ((DispHTMLDocument)(HTMLDocument)ieInstance.Document).fileCreatedDate;
		}
	}

	public string FileModifiedDate
	{
		get
		{
			return ((DispHTMLDocument)(HTMLDocument)ieInstance.Document).fileModifiedDate;
		}
	}

	public string FileUpdatedDate
	{
		get
		{
			return ((DispHTMLDocument)(HTMLDocument)ieInstance.Document).fileUpdatedDate;
		}
	}

	public string FileSize
	{
		get
		{
			return ((DispHTMLDocument)(HTMLDocument)ieInstance.Document).fileSize;
		}
	}

	/// <summary>
	/// Walks frames depth-first, adding each frame's document after its parent and before its own
	/// child frames. For example, frames A (holding A1) and B yield A, A1, B. A frame whose
	/// document cannot be read is skipped with its subtree.
	/// </summary>
	private void RetrieveWindows(HTMLDocument currentDocument, LinkedList<HTMLDocument> allDocuments)
	{
		try
		{
			if (((DispHTMLDocument)currentDocument).frames != null)
			{
				for (int i = 0; i < ((IHTMLFramesCollection2)((DispHTMLDocument)currentDocument).frames).length; i++)
				{
					try
					{
						HTMLDocument frameDocument;
						object nameOrIndex = i;
						frameDocument = (HTMLDocument)((IHTMLWindow2)((IHTMLFramesCollection2)((DispHTMLDocument)currentDocument).frames).item(ref nameOrIndex)).document;
						allDocuments.AddLast(frameDocument);
						RetrieveWindows(frameDocument, allDocuments);
					} 
					catch
					{
					}
				}
			}
		}
		catch
		{
		}
	}

	public void Navigate(string url)
	{
		object emptyArgument = "";
		object noFlags = 0;
		ieInstance.Navigate(url, ref noFlags, ref emptyArgument, ref emptyArgument, ref emptyArgument);
	}

	private void WaitForReady()
	{
		while (IsNavigating())
		{
			Thread.Sleep(500);
		}
	}

	public void WaitUntilReadyOrStopped(IExecutionContext executionContext)
	{
		while (IsNavigating())
		{
			if(executionContext.IsStopExecutionPending)
			{
				return;
			}
			Thread.Sleep(500);
		}
	}

	public void WaitUntilReadyWithTimeout(IExecutionContext executionContext, int timeoutInMilliseconds)
	{
		// i counts only slept time, 500 ms per pass, so a timeout of 10000 allows at most 20
		// sleeps. Time spent inside IsNavigating is not counted, so the real wait can be longer.
		for (int i = 0; IsNavigating() && i < timeoutInMilliseconds; i = i + 500)
		{
			if (executionContext.IsStopExecutionPending)
			{
				break;
			}
			Thread.Sleep(500);
		}

		// A pending stop suppresses the timeout exception, so the caller returns while the page
		// may still be loading.
		if (IsNavigating() && !executionContext.IsStopExecutionPending)
		{
			throw ExceptionFactory.CreateIEException("A navigation timeout is calculated for this call and could not be invoked.");
		}
	}

	/// <summary>
	/// Reports loading while any of three checks fails: the browser's Busy flag, its ReadyState, or
	/// the document's readyState string compared to complete ignoring case. An exception while
	/// reading the document is swallowed and counts as not navigating.
	/// </summary>
	private bool IsNavigating()
	{
		if (ieInstance.Busy)
		{
			return true;
		}

		if (ieInstance.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE)
		{
			return true;
		}
		try
		{
			if (ieInstance.Document != null && !((DispHTMLDocument)(HTMLDocument)ieInstance.Document).readyState.Equals("complete", StringComparison.CurrentCultureIgnoreCase))
			{
				return true;
			}
		}
		catch
		{
		}
		
		return false;
	}
}
