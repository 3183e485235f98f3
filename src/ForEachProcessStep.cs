using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using BriraVik.Common;
using BriraVik.Step;
using BriraVik.Step.Flow;
using BriraVik.Exceptions;

/// <summary>
/// Loops through the running processes, storing details of each one in variables.
/// </summary>
public partial class ForEachProcessStep : MarkedSettingsStep
{
	#region Variables and Constructors

	#region ProcessIdQueue - private class

	/// <summary>
	/// Holds the process ids gathered for one run of the loop and the index of the next id to take.
	/// Position may equal the list count, which means every id has been taken.
	/// </summary>
	private class ProcessIdQueue : IDisposable
	{
		private int position;
		private List<int> processIds;

		/// <summary>
		/// Position is read and advanced directly by Execute; it stays between 0 and
		/// ProcessIds.Count.
		/// </summary>
		public int Position { get { return position; } set { position = value; } }
		public List<int> ProcessIds { get { return processIds; } }
		
		public ProcessIdQueue ()
		{
			processIds = new List<int>();
		}

		/// <summary>
		/// Dispose is called when the loop state is removed from the context; it holds nothing to
		/// release.
		/// </summary>
		public void Dispose ()
		{
		}
	}

	#endregion

	[SaveInApply]
	string processFilter = "";
	[SaveInApply]
	ProcessSelectionModes filterKind = ProcessSelectionModes.AllProcesses;
	[SaveInApply]
	bool useFilter = false;
	[SaveInApply]
	bool _variableProcessName = false;
	[SaveInApply]
	string _variableProcessNameVariable = "";
	[SaveInApply]
	bool _variableProcessId = false;
	[SaveInApply]
	string _variableProcessIdVariable = "";
	[SaveInApply]
	bool _variableProcessMachineName = false;
	[SaveInApply]
	string _variableProcessMachineNameVariable = "";
	[SaveInApply]
	bool _variableProcessStartTime = false;
	[SaveInApply]
	string _variableProcessStartTimeVariable = "";
	/// <summary>
	/// The flag and name fields for the thread count are named the other way round from the rest;
	/// StoreThreadCount and ThreadCountVariable map them correctly.
	/// </summary>
	[SaveInApply]
	bool _variableProcessNumThreadsVariable = false;
	[SaveInApply]
	string _variableProcessNumThreads = "";
	[SaveInApply]
	bool _variableProcessBasePriority = false;
	[SaveInApply]
	string _variableProcessBasePriorityVariable = "";
	[SaveInApply]
	bool _variableProcessLMainWindowHandle = false;
	[SaveInApply]
	string _variableProcessLMainWindowHandleVariable = "";
	[SaveInApply]
	bool _variableProcessPagedSystemMemory64 = false;
	[SaveInApply]
	string _variableProcessPagedSystemMemory64Variable = "";
	[SaveInApply]
	bool _variableProcessPeakPagedMemory64 = false;
	[SaveInApply]
	string _variableProcessPeakPagedMemory64Variable = "";
	[SaveInApply]
	bool _variableProcessPeakVirtualMemory64 = false;
	[SaveInApply]
	string _variableProcessPeakVirtualMemory64Variable = "";
	[SaveInApply]
	bool _variableProcessPeakWorkingSet64 = false;
	[SaveInApply]
	string _variableProcessPeakWorkingSet64Variable = "";
	[SaveInApply]
	bool _variableProcessPagedMemory64 = false;
	[SaveInApply]
	string _variableProcessPagedMemory64Variable = "";
	[SaveInApply]
	bool _variableProcessVirtualMemory64 = false;
	[SaveInApply]
	string _variableProcessVirtualMemory64Variable = "";
	[SaveInApply]
	bool _variableProcessWorkingSet64 = false;
	[SaveInApply]
	string _variableProcessWorkingSet64Variable = "";
	[SaveInApply]
	bool _variableProcessMainWindowTitle = false;
	[SaveInApply]
	string _variableProcessMainWindowTitleVariable = "";
	[SaveInApply]
	bool _variableProcessModuleFilename = false;
	[SaveInApply]
	string _variableProcessModuleFilenameVariable = "";
	[SaveInApply]
	bool _showProgress = false;

	/// <summary>
	/// This function returns the unique ID of this particular step.
	/// </summary>
	/// <returns>Returns the unique step ID for this step.</returns>
	public override int UniqueId { get { return 4109; } }

	/// <summary>
	/// This function returns the name displayed for this step type in the
	/// new step dropdown list on startup.
	/// </summary>
	/// <returns>Returns the Title of this step.</returns>
	public override string Title { get { return "For Each Process"; } }

	/// <summary>
	/// This function returns a string that will be displayed in a control when the
	/// step is being added or edited.  It should give a some quick help on how to 
	/// use this step.
	/// </summary>
	/// <returns>Returns a string containing step help.</returns>
	public override string QuickHelpText { get { return ("Allows you to select all running processes in turn.  " +
														"Selects all running processes into a loop - with the specified variable set to the relevant process - which loops for each one in turn." +
														""); } }

	private static Icon icon = StepIcons.Icon21;
	/// <summary>
	/// The function returns the icon for this step type, which is used
	/// when displaying this step in the UI.
	/// </summary>
	/// <returns>Returns the Icon for this step.</returns>
	public override Icon Icon { get { return icon; } }

	#endregion

	#region Properties

	public string ProcessFilter { get { return processFilter; } set { processFilter = value; } }
	public ProcessSelectionModes FilterKind { get { return filterKind; } set { filterKind = value; } }
	public bool UseFilter { get { return useFilter; } set { useFilter = value; } }
	public bool StoreFileName { get { return _variableProcessModuleFilename; } set { _variableProcessModuleFilename = value; } }
	public string FileNameVariable { get { return _variableProcessModuleFilenameVariable; } set { _variableProcessModuleFilenameVariable = value; } }
	public bool StoreProcessName { get { return _variableProcessName; } set { _variableProcessName = value; } }
	public string ProcessNameVariable { get { return _variableProcessNameVariable; } set { _variableProcessNameVariable = value; } }
	public bool StoreProcessId { get { return _variableProcessId; } set { _variableProcessId = value; } }
	public string ProcessIdVariable { get { return _variableProcessIdVariable; } set { _variableProcessIdVariable = value; } }
	public bool StoreMachineName { get { return _variableProcessMachineName; } set { _variableProcessMachineName = value; } }
	public string MachineNameVariable { get { return _variableProcessMachineNameVariable; } set { _variableProcessMachineNameVariable = value; } }
	public bool StoreStartTime { get { return _variableProcessStartTime; } set { _variableProcessStartTime = value; } }
	public string StartTimeVariable { get { return _variableProcessStartTimeVariable; } set { _variableProcessStartTimeVariable = value; } }
	/// <summary>
	/// This bool field is the flag, despite its Variable suffix.
	/// </summary>
	public bool StoreThreadCount { get { return _variableProcessNumThreadsVariable; } set { _variableProcessNumThreadsVariable = value; } }
	/// <summary>
	/// This string field holds the variable name.
	/// </summary>
	public string ThreadCountVariable { get { return _variableProcessNumThreads; } set { _variableProcessNumThreads = value; } }
	public bool StorePriority { get { return _variableProcessBasePriority; } set { _variableProcessBasePriority = value; } }
	public string PriorityVariable { get { return _variableProcessBasePriorityVariable; } set { _variableProcessBasePriorityVariable = value; } }
	public bool StoreWindowHandle { get { return _variableProcessLMainWindowHandle; } set { _variableProcessLMainWindowHandle = value; } }
	public string WindowHandleVariable { get { return _variableProcessLMainWindowHandleVariable; } set { _variableProcessLMainWindowHandleVariable = value; } }
	public bool StoreWindowTitle { get { return _variableProcessMainWindowTitle; } set { _variableProcessMainWindowTitle = value; } }
	public string WindowTitleVariable { get { return _variableProcessMainWindowTitleVariable; } set { _variableProcessMainWindowTitleVariable = value; } }
	public bool StoreWorkingSet { get { return _variableProcessWorkingSet64; } set { _variableProcessWorkingSet64 = value; } }
	public string WorkingSetVariable { get { return _variableProcessWorkingSet64Variable; } set { _variableProcessWorkingSet64Variable = value; } }
	public bool StorePeakWorkingSet { get { return _variableProcessPeakWorkingSet64; } set { _variableProcessPeakWorkingSet64 = value; } }
	public string PeakWorkingSetVariable { get { return _variableProcessPeakWorkingSet64Variable; } set { _variableProcessPeakWorkingSet64Variable = value; } }
	public bool StorePagedMemory { get { return _variableProcessPagedMemory64; } set { _variableProcessPagedMemory64 = value; } }
	public string PagedMemoryVariable { get { return _variableProcessPagedMemory64Variable; } set { _variableProcessPagedMemory64Variable = value; } }
	public bool StorePagedSystemMemory { get { return _variableProcessPagedSystemMemory64; } set { _variableProcessPagedSystemMemory64 = value; } }
	public string PagedSystemMemoryVariable { get { return _variableProcessPagedSystemMemory64Variable; } set { _variableProcessPagedSystemMemory64Variable = value; } }
	public bool StorePeakPagedMemory { get { return _variableProcessPeakPagedMemory64; } set { _variableProcessPeakPagedMemory64 = value; } }
	public string PeakPagedMemoryVariable { get { return _variableProcessPeakPagedMemory64Variable; } set { _variableProcessPeakPagedMemory64Variable = value; } }
	public bool StoreVirtualMemory { get { return _variableProcessVirtualMemory64; } set { _variableProcessVirtualMemory64 = value; } }
	public string VirtualMemoryVariable { get { return _variableProcessVirtualMemory64Variable; } set { _variableProcessVirtualMemory64Variable = value; } }
	public bool StorePeakVirtualMemory { get { return _variableProcessPeakVirtualMemory64; } set { _variableProcessPeakVirtualMemory64 = value; } }
	public string PeakVirtualMemoryVariable { get { return _variableProcessPeakVirtualMemory64Variable; } set { _variableProcessPeakVirtualMemory64Variable = value; } }
	public bool ShowProgress { get { return _showProgress; } set { _showProgress = value; } }

	#endregion
	
	#region Functions

	#region Execute
	/// <summary>
	/// The execute function moves on to the next running process, stores the
	/// requested details of it in variables, and loops until every process
	/// has been handled.
	/// </summary>
	/// <param name="executionContext">This is the context that the macro is currently in.</param>
	/// <returns>Returns the result of the execution of this step, as a StepResult object.</returns>
	public override StepResult Execute(IExecutionContext executionContext)
	{
		StepResult returnInfo = new StepResult();
		// Default outcome is to jump, which ends the loop; only the branch that found a process
		// switches to DoNotJump.
		returnInfo.ResultCode = StepResult.OutcomeStatus.JumpIfTrue;
		
		try
		{
			// The queue lives in the context's LoopStateHolders between passes, so Position
			// carries from one Execute call to the next.
			ProcessIdQueue loopState = GetLoopState(executionContext);
			bool foundProcess = false;
			
			while (loopState.Position < loopState.ProcessIds.Count)
			{
				// Position is advanced before the lookup, so a process that exited since the queue
				// was filled is skipped for good and the next pass never retries it.
				int processId = loopState.ProcessIds[loopState.Position++];
				
				if (ShowProgress)
				{
					//Show the progress on the main window.
					string statusString = "Processing process " + (loopState.Position) + " of " + loopState.ProcessIds.Count + ", handling " + processId;
					// Position has already been incremented, so it counts the current process as
					// handled: with 3 of 4 taken, 100 * 3 / 4 gives 75. The zero check cannot
					// trigger inside the loop because the while condition needs a non-empty list,
					// but it keeps the division safe if the line is moved.
					int percentComplete = loopState.ProcessIds.Count == 0 ? -1 : 100 * loopState.Position / loopState.ProcessIds.Count;
					executionContext.UpdateStatusOnMainWindow(statusString, percentComplete, false);
				}

				//Get the process to select
				System.Diagnostics.Process process = null;
				
				try
				{
					// GetProcessById throws when the process has exited or the id is not running,
					// so any failure means that id is passed over rather than ending the loop.
					process = System.Diagnostics.Process.GetProcessById(processId);
				}
				catch
				{
					// Moving on to the next id keeps one vanished process from stopping the whole
					// loop.
					continue;
				}

				if (process != null)
				{
					SetVariableWithProcessInfo (executionContext, process);
					process.Dispose ();
					foundProcess = true;
					// Only one process is handled per Execute call; the loop body steps run
					// between calls.
					break;
				}
			}

			// The loop ends only when the queue is used up without a live process on this pass; a
			// process found at the last position still returns DoNotJump, so the caller runs the
			// loop body once more and the pass after that cleans up.
			if (!foundProcess && loopState.Position >= loopState.ProcessIds.Count)
			{
				//Remove the loop status from the dictionary
				string stateKey = LoopStateKeys.GetStepKey(executionContext.CurrentStepIndex, executionContext.ChildMacroStack);
				// The holder is disposed before removal so that a later run of this step, under
				// the same key, starts with a fresh queue.
				executionContext.LoopStateHolders[stateKey].Dispose();
				executionContext.LoopStateHolders.Remove(stateKey);
			
				returnInfo.ResultCode = StepResult.OutcomeStatus.JumpIfTrue;

				//Set the status back to normal on the main window, if we need to.
				if (ShowProgress)
				{
					// An empty message, -1 and true return the main window status to normal after
					// the last process.
					executionContext.UpdateStatusOnMainWindow ("", -1, true);
				}
			}
			else
			{
				//Loop again
				returnInfo.ResultCode = StepResult.OutcomeStatus.DoNotJump;
			}
		}
		catch (Exception exceptionInstance)
		{
			//Remove the loop status and reset the status on the main window
			try
			{
				// The key depends on the step index and the child macro stack, so the same step
				// reached in different nested macros keeps separate loop state.
				string stateKey = LoopStateKeys.GetStepKey(executionContext.CurrentStepIndex, executionContext.ChildMacroStack);

				// The failure may come before the state was stored, so the key is checked before
				// the holder is disposed.
				if (executionContext.LoopStateHolders.ContainsKey(stateKey))
				{
					executionContext.LoopStateHolders[stateKey].Dispose();
					executionContext.LoopStateHolders.Remove(stateKey);
				}
				
				if (ShowProgress)
				{
					executionContext.UpdateStatusOnMainWindow ("", -1, true);
				}
			}
			catch
			{
			}

			// Any exception ends the loop and reports the error through the outcome instead of
			// throwing to the caller.
			returnInfo.ResultCode = StepResult.OutcomeStatus.JumpIfTrue;
			returnInfo.Error = exceptionInstance;
		}
		
		return returnInfo;
	}

	/// <summary>
	/// This is a helper function to set the values of all the process variables.
	/// </summary>
	private void SetVariableWithProcessInfo (IExecutionContext executionContext, Process process)
	{
		// Each value is read in its own try block so one property that cannot be read, such as the
		// main module of a protected or 64-bit process, or a process that exits during the reads,
		// stores an empty string and does not stop the other values from being stored.
		if (StoreFileName)
		{
			string fileName = "";
			
			try
			{
				fileName = process.MainModule.FileName;
			}
			catch
			{
			}
			
			// The variable is set even when the read failed, so a value left from an earlier
			// process is always overwritten rather than carried over.
			executionContext.SetVariable (FileNameVariable, fileName);
		}

		if (StoreProcessName)
		{
			string name = "";
				
			try
			{
				name = process.ProcessName;
			}
			catch
			{
			}
				
			executionContext.SetVariable (ProcessNameVariable, name);
		}

		if (StoreProcessId)
		{
			string id = "";
				
			try
			{
				id = process.Id.ToString();
			}
			catch
			{
			}
				
			executionContext.SetVariable (ProcessIdVariable, id);
		}

		if (StoreMachineName)
		{
			string n = "";
					
			try
			{
				n = process.MachineName;
			}
			catch
			{
			}
					
			executionContext.SetVariable (MachineNameVariable, n);
		}

		if (StoreStartTime)
		{
			string n = "";
					
			try
			{
				// StartTime is read twice; the date and time parts are joined with a space in the
				// current culture's long formats.
				n = process.StartTime.ToLongDateString() + " " + process.StartTime.ToLongTimeString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (StartTimeVariable, n);
		}

		if (StoreThreadCount)
		{
			string n = "";
					
			try
			{
				// Threads takes a snapshot of the process threads, so the count can differ from
				// the count at any later moment.
				n = process.Threads.Count.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (ThreadCountVariable, n);
		}

		if (StorePriority)
		{
			string n = "";
					
			try
			{
				n = process.BasePriority.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (PriorityVariable, n);
		}

		if (StoreWindowTitle)
		{
			string title = "";
					
			try
			{
				title = process.MainWindowTitle;
			}
			catch
			{
			}
					
			executionContext.SetVariable (WindowTitleVariable, title);
		}

		if (StoreWindowHandle)
		{
			string title = "";
					
			try
			{
				// MainWindowHandle is zero when the process has no main window, so "0" is stored
				// rather than an empty string.
				title = process.MainWindowHandle.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (WindowHandleVariable, title);
		}

		if (StoreWorkingSet)
		{
			string title = "";
					
			try
			{
				// Memory values are stored as whole byte counts from the 64-bit properties, so
				// large processes do not overflow.
				title = process.WorkingSet64.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (WorkingSetVariable, title);
		}

		if (StorePeakWorkingSet)
		{
			string title = "";
					
			try
			{
				title = process.PeakWorkingSet64.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (PeakWorkingSetVariable, title);
		}

		if (StorePagedMemory)
		{
			string title = "";
					
			try
			{
				title = process.PagedMemorySize64.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (PagedMemoryVariable, title);
		}

		if (StorePeakPagedMemory)
		{
			string title = "";
					
			try
			{
				title = process.PeakPagedMemorySize64.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (PeakPagedMemoryVariable, title);
		}

		if (StorePagedSystemMemory)
		{
			string title = "";
			
			try
			{
				title = process.PagedSystemMemorySize64.ToString();
			}
			catch
			{
			}

			executionContext.SetVariable (PagedSystemMemoryVariable, title);
		}

		if (StoreVirtualMemory)
		{
			string title = "";
					
			try
			{
				title = process.VirtualMemorySize64.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (VirtualMemoryVariable, title);
		}

		if (StorePeakVirtualMemory)
		{
			string title = "";
					
			try
			{
				title = process.PeakVirtualMemorySize64.ToString();
			}
			catch
			{
			}
					
			executionContext.SetVariable (PeakVirtualMemoryVariable, title);
		}
	}

	/// <summary>
	/// This function allows the step to require a certain security (eg. unmanaged resources).
	/// </summary>
	private static void AttemptToEnumerateProcessesSecurityCheck()
	{
		try
		{
			// An unrestricted SecurityPermission demand throws SecurityException when the caller
			// lacks full trust; the exception is swallowed, so this check never stops the caller.
			new SecurityPermission (PermissionState.Unrestricted).Demand ();
		}
		catch {}
	}
	
	#endregion

	#region CreateStepEditControl - get the editing control for this step
	/// <summary>
	/// This function returns a new instance of the ForEachProcessStepEditControl class.
	/// </summary>
	/// <param name="args">The arguments to pass to the edit control (as a <see cref="IVariableContainer"/>)</param>
	/// <returns>Returns an instance of the ForEachProcessStepEditControl class.</returns>
	public override IStepEditControl CreateStepEditControl (IVariableContainer args)
	{
		return new ForEachProcessStepEditControl (this, args);
	}

	/// <summary>
	/// This function returns whether or not this step is available in a minimal
	/// license set.  We return false, so as to prevent the step from being 
	/// available in the minimal license.
	/// </summary>
	/// <returns>Returns whether or not the step is able to be used with the minimal license set.</returns>
	public override bool IsInMinimalLicenseSet { get { return false; } }
	#endregion
	#endregion
}
