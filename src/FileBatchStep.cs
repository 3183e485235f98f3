using System.Drawing;
using BriraVik.Step.Flow;

/// <summary>
/// Copies, moves, deletes or recycles the files that match its patterns, through
/// FileBatchOperator with the step's options; the operator's error fails the step.
/// </summary>
public class FileBatchStep : MarkedSettingsStep
{
	public enum Operation
	{
		Copy,
		Move,
		Delete,
		Recycle
	}

	/// <summary>
	/// The order must match Operation, since Summary indexes this array with (int)Kind; a new
	/// operation needs its name here at the same position.
	/// </summary>
	public static readonly string[] OperationNames = { "Copy", "Move", "Delete", "Recycle" };

	private static readonly Icon icon = StepIcons.Icon16;

	[field: SaveInApply] public Operation Kind { get; set; }
	[field: SaveInApply] public string PathString { get; set; } = "";
	[field: SaveInApply] public string PathDerivCopy { get; set; } = "";
	[field: SaveInApply] public string TargetFolder { get; set; } = "";
	[field: SaveInApply] public bool CreateTarget { get; set; } = true;
	[field: SaveInApply] public bool FlattenStructureOption { get; set; }
	[field: SaveInApply] public bool OverwriteOption { get; set; }
	[field: SaveInApply] public bool ErrorIfNoMatchOption { get; set; }
	[field: SaveInApply] public bool DisplayErrorMessageOption { get; set; }
	[field: SaveInApply] public bool ShowProgressOption { get; set; }
	[field: SaveInApply] public bool AppendOption { get; set; }

	public override int UniqueId
	{
		get { return 4107; }
	}

	public override string Title
	{
		get { return "Copy, move or delete files"; }
	}

	public override string QuickHelpText
	{
		get
		{
			return "Copies or moves the files that match the patterns into the target folder, keeping the folders they "
				+ "were found in, or deletes them or moves them to the recycle bin. Patterns are separated by ';' or new lines; "
				+ "a pattern with * or ? also matches in the subfolders, and a folder stands for all it holds. Files and "
				+ "folders whose names match an exclusion are left out.";
		}
	}

	public override string Summary
	{
		get
		{
			// The path is shown as stored, before Evaluate; for Kind Move, PathString "*.txt" and
			// TargetFolder "D:\Out" the summary reads "Move *.txt to D:\Out".
			string summary = OperationNames[(int)Kind] + " " + PathString;
			return Kind == Operation.Copy || Kind == Operation.Move ? summary + " to " + TargetFolder : summary;
		}
	}

	public override Icon Icon
	{
		get { return icon; }
	}

	public override StepResult Execute(IExecutionContext executionContext)
	{
		// A new operator is made for every run, so no state carries over between executions; text
		// fields are evaluated at run time, flags are passed as they are.
		FileBatchOperator files = new FileBatchOperator();
		files.PathString = executionContext.Evaluate(PathString);
		files.PathDerivCopy = executionContext.Evaluate(PathDerivCopy);
		files.FlattenStructureOption = FlattenStructureOption;
		files.OverwriteOption = OverwriteOption;
		files.ErrorIfNoMatchOption = ErrorIfNoMatchOption;
		files.DisplayErrorMessageOption = DisplayErrorMessageOption;
		files.ShowProgressOption = ShowProgressOption;
		files.AppendOption = AppendOption;
		// Copy and Move share one call, the flag choosing copy; Delete and Recycle share the
		// other, the flag choosing recycle. TargetFolder and CreateTarget are used only on the
		// transfer branch.
		if (Kind == Operation.Copy || Kind == Operation.Move)
			files.TransferItems(executionContext, Kind == Operation.Copy, executionContext.Evaluate(TargetFolder), CreateTarget);
		else
			files.DeleteItems(executionContext, Kind == Operation.Recycle);
		// Nothing from the operator calls is checked here, so a failure can only leave as an
		// exception thrown by them.
		return new StepResult();
	}

	public override IStepEditControl CreateStepEditControl(IVariableContainer args)
	{
		return new FileBatchEditControl(this, args);
	}

	public override bool IsInMinimalLicenseSet
	{
		get { return false; }
	}
}
