using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;

/// <summary>
/// This class starts Internet Explorer processes and finds their main window.
/// </summary>
public class BrowserWindowLocator
{
	/// <summary>
	/// Mutex varialble which makes sure that regardless of the number of instances which are currently
	/// trying to start new Internet Explorer instances only one instance is active at a time.
	/// </summary>
	private static Mutex startMutex = new Mutex();

	/// <summary>
	/// This method starts the Internet Explorer and returns the window handle.
	/// </summary>
	/// <returns>Window handle that belongs to the Internet Explorer window.</returns>
	public static nint OpenNewInternetExplorerWindow()
	{
		CheckPermissions();
		nint windowHandle = IntPtr.Zero;

		// The mutex has no name, so it serializes starts only among callers in this process.
		startMutex.WaitOne();
		try
		{
			windowHandle = StartIE();
		}
		finally
		{
			startMutex.ReleaseMutex();
		}

		return windowHandle;
	}

	/// <summary>
	/// Starts a new Internet Explorer instance each time it is called.
	/// </summary>
	/// <returns>Window handle that belongs to the Internet Explorer window.</returns>
	private static nint StartIE()
	{
		// Ids of IE processes already running. Any iexplore process not in this list is taken as
		// the one just started. Processes whose id cannot be read are left out.
		LinkedList<int> alreadyRunningIEProcesses = new LinkedList<int>();

		Process[] runningProcesses = Process.GetProcessesByName("iexplore");
		foreach (Process runningProcess in runningProcesses)
		{
			try
			{
				alreadyRunningIEProcesses.AddLast(runningProcess.Id);
			}
			catch 
			{
			}
		}

		ProcessStartInfo startInfo;
		using (Process createdProcess = new Process())
		{
			startInfo = createdProcess.StartInfo;
			startInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar + "Internet Explorer" + Path.DirectorySeparatorChar + "iexplore";
			createdProcess.Start();
			createdProcess.WaitForInputIdle(30000);
			createdProcess.Close();
		
			nint windowHandle = IntPtr.Zero;
			// Polls once a second for up to 60 rounds, and each new process also gets up to 30 s
			// to go idle. Returns IntPtr.Zero if no new window appears.
			for (int i = 0; i < 60000; i = i + 1000)
			{
				Process[] allIEProcesses = Process.GetProcessesByName("iexplore");
				foreach (Process ieProcess in allIEProcesses)
				{
					try
					{
						if (!alreadyRunningIEProcesses.Contains(ieProcess.Id))
						{
							ieProcess.WaitForInputIdle(30000);
							windowHandle = ieProcess.MainWindowHandle;
							if (windowHandle != IntPtr.Zero)
							{
								break;
							}
						}
					}
					catch
					{
					}
				}

				foreach (Process ieProcess in allIEProcesses)
					ieProcess.Dispose();

				if (windowHandle != IntPtr.Zero)
				{
					break;
				}

				Thread.Sleep(1000);
			}

			return windowHandle;
		}
	}

	/// <summary>
	/// Checks for the grant permissions.
	/// Fails silently.
	/// </summary>
	private static void CheckPermissions()
	{
		try
		{
			SecurityPermission checkPermissions = new SecurityPermission(PermissionState.Unrestricted);
			checkPermissions.Demand();
		}
		catch 
		{
		}
	}
}
