using System.Diagnostics;

/// <summary>
/// The loop's process list and the step's summary.
/// </summary>
public partial class ForEachProcessStep
{
	/// <summary>
	/// Which running processes the loop visits.
	/// </summary>
	public enum ProcessSelectionModes
	{
		AllProcesses,
		ProcessesWithMainWindow
	}

	public override string Summary
	{
		get
		{
			string summary = "Repeat the step block below for each running process";
			if (FilterKind == ProcessSelectionModes.ProcessesWithMainWindow)
			{
				summary += " with a main window";
			}
			if (UseFilter)
			{
				summary += " whose name matches \"" + ProcessFilter + "\"";
			}
			return summary + ".";
		}
	}

	/// <summary>
	/// Returns the queue kept for this step position, or makes it from the processes running now
	/// and stores it, like FileLoopStep's state. FilterKind picks the processes; with UseFilter
	/// their name must also match ProcessFilter (evaluated; * and ? are wildcards, case is ignored).
	/// </summary>
	private ProcessIdQueue GetLoopState(IExecutionContext executionContext)
	{
		string stateKey = LoopStateKeys.GetStepKey(executionContext.CurrentStepIndex, executionContext.ChildMacroStack);
		if (executionContext.LoopStateHolders.ContainsKey(stateKey))
		{
			return (ProcessIdQueue)executionContext.LoopStateHolders[stateKey];
		}

		ProcessIdQueue queue = new ProcessIdQueue();
		string pattern = UseFilter ? executionContext.Evaluate(ProcessFilter) : "";
		foreach (Process process in Process.GetProcesses())
		{
			try
			{
				if ((FilterKind == ProcessSelectionModes.AllProcesses || process.MainWindowHandle != System.IntPtr.Zero)
					&& (!UseFilter || MacroObject.Compare(pattern, process.ProcessName)))
				{
					queue.ProcessIds.Add(process.Id);
				}
			}
			catch
			{
				// A process that ends while it is read is left out.
			}
		}
		executionContext.LoopStateHolders.Add(stateKey, queue);
		return queue;
	}
}
