using System.Threading;
using SHDocVw;

/// <summary>
/// Attaching to a browser window that is already open, found among the shell's Internet Explorer
/// windows.
/// </summary>
public partial class BrowserController
{
	/// <summary>
	/// Attaches to the open browser whose window has the handle hWnd.
	/// </summary>
	private void CreateInstanceFromHWND(bool byTitle, string title, int hWnd, int attempts, int sleepMilliseconds)
	{
		CreateInstanceFromTitle(byTitle, title, hWnd, attempts, sleepMilliseconds);
	}

	/// <summary>
	/// Looks for the open browser whose page title is title (byTitle) or whose window handle is
	/// hWnd, up to attempts times, sleepMilliseconds apart; ieInstance stays null when none is
	/// found.
	/// </summary>
	private void CreateInstanceFromTitle(bool byTitle, string title, int hWnd, int attempts, int sleepMilliseconds)
	{
		for (int attempt = 0; ieInstance == null && attempt < attempts; attempt++)
		{
			if (attempt > 0)
			{
				Thread.Sleep(sleepMilliseconds);
			}
			foreach (InternetExplorer browser in new ShellWindows())
			{
				if (byTitle ? browser.LocationName == title : browser.HWND == hWnd)
				{
					ieInstance = browser;
					break;
				}
			}
		}
	}
}
