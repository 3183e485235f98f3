/*
 * Gathers files and folders from a list of path patterns, then copies, moves or deletes them,
 * reporting progress and collecting errors for single items. Each public operation first calls
 * ValidateArgs and ResetLog. It then fills two linked lists of FileEntry items through
 * GatherItems, which splits PathString on carriage return, newline and semicolon. Item failures go
 * to ExceptionLog, which, depending on DisplayErrorMessageOption, either appends to the shared
 * sLog buffer or throws at once; a filled buffer is thrown as one exception at the end of the run.
 * Deletions go through the shell's SHFileOperation after permission demands and path checks, and
 * ThrowWin32Error maps its nonzero results to managed exceptions.
 */
using System;
using BriraVik.Win32Api;

public partial class FileBatchOperator
{
	#region Fields

	// Option values.
	private readonly char[] cPatternSeparators = {'\r', '\n', ';'};
	/// <summary>
	/// Holds the trimmed pattern list. Because the PathString setter trims, a value of only
	/// whitespace counts as empty, and ValidateArgs rejects it.
	/// </summary>
	private string pathString = string.Empty;
	/// <summary>
	/// Starts true and is set to false by the PathDerivCopy setter whenever a non-empty value is
	/// assigned.
	/// </summary>
	private bool noPathDerivCopyMatches = true;
	/// <summary>
	/// Patterns parsed from PathDerivCopy, rebuilt each time that property is set; empty entries
	/// are dropped, so "a;;b" gives two patterns.
	/// </summary>
	private readonly System.Collections.Generic.LinkedList<string> cPathDerivCopy = new System.Collections.Generic.LinkedList<string>();
	private string pathDerivCopy = string.Empty;
	private bool flattenStructureOption;
	private bool overwriteOption;
	private bool errorIfNoMatchOption;
	private bool displayErrorMessageOption;
	private bool showProgressOption;
	private bool appendOption;

	// Member variables.
	private System.Text.StringBuilder sLog = new System.Text.StringBuilder();
	/// <summary>
	/// Set once the buffer has passed 16384 characters and the closing note has been appended;
	/// after that, LogLines drops every further line.
	/// </summary>
	private bool fLogSizeMsgIssued;

	#endregion

	#region Constructor

	/// <summary>
	/// The Mode property only reads the value set here.
	/// </summary>
	public FileBatchOperator()
	{
		operationMode = OperationMode.DestinationAsFolder;
	}

	#endregion

	#region Mode

	public OperationMode Mode
	{
		get { return operationMode; }
	}

	#endregion

	#region PathString

	public string PathString
	{
		get { return pathString; }
		// A null value throws on Trim.
		set { pathString = value.Trim(); }
	}

	#endregion

	#region PathDerivCopy

	public string PathDerivCopy
	{
		get { return pathDerivCopy; }
		set
		{
			// Trimmed before the length test, so a value of only whitespace leaves the flag
			// unchanged.
			pathDerivCopy = value.Trim();
			if (pathDerivCopy.Length > 0)
				noPathDerivCopyMatches = false;

			// Cache the path derivation matching patterns.
			cPathDerivCopy.Clear();
			// Example: "*.txt\r\n*.log;" splits into "*.txt" and "*.log", because the empty piece
			// between \r and \n and the trailing empty piece are removed.
			string[] asPatterns = pathDerivCopy.Split(cPatternSeparators, StringSplitOptions.RemoveEmptyEntries);
			foreach (string sPattern in asPatterns)
			{
				cPathDerivCopy.AddLast(sPattern);
			}
		}
	}

	#endregion

	#region FlattenStructureOption

	public bool FlattenStructureOption
	{
		get { return flattenStructureOption; }
		set { flattenStructureOption = value; }
	}

	#endregion

	#region OverwriteOption

	public bool OverwriteOption
	{
		get { return overwriteOption; }
		set { overwriteOption = value; }
	}

	#endregion

	#region ErrorIfNoMatchOption

	public bool ErrorIfNoMatchOption
	{
		get { return errorIfNoMatchOption; }
		set { errorIfNoMatchOption = value; }
	}

	#endregion

	#region DisplayErrorMessageOption

	public bool DisplayErrorMessageOption
	{
		get { return displayErrorMessageOption; }
		set { displayErrorMessageOption = value; }
	}

	#endregion

	#region ShowProgressOption

	public bool ShowProgressOption
	{
		get { return showProgressOption; }
		set { showProgressOption = value; }
	}

	#endregion

	#region AppendOption

	public bool AppendOption
	{
		get { return appendOption; }
		set { appendOption = value; }
	}

	#endregion

	#region ValidateArgs()

	/// <summary>
	/// Only the pattern string is checked, and it must be non-empty after trimming.
	/// </summary>
	private void ValidateArgs()
	{
		if (pathString.Length == 0)
		{
			throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒯᓒᓕᓎᓜᒉᓝᓘᒉᓋᓎᒉᓌᓘᓙᓒᓎᓍᒉᓒᓜᒉᓎᓖᓙᓝᓢ"));
		}
	}

	#endregion

	#region ResetLog()

	/// <summary>
	/// A new builder is created, and the flag is reset so a new run can log past the size limit
	/// again.
	/// </summary>
	private void ResetLog()
	{
		sLog = new System.Text.StringBuilder();
		fLogSizeMsgIssued = false;
	}

	#endregion

	#region LogLines()

	/// <summary>
	/// Each line is appended before the size test, so the buffer can exceed 16384 characters by one
	/// line plus the closing note; once the note is written, nothing more is added.
	/// </summary>
	private void LogLines(string errMsgLine)
	{
		if (fLogSizeMsgIssued)
			return;

		sLog.AppendLine(errMsgLine);

		if (sLog.Length > 16384)
		{
			sLog.AppendLine(StringDecoder.Decode("ᒓᒓᒓᒓᒓᒉᒽᓘᓘᒉᓖᓊᓗᓢᒉᓎᓛᓛᓘᓛᓜᒉᓘᓌᓌᓞᓛᓎᓍᒗᒉᒽᓛᓒᓖᓖᓒᓗᓐᒉᓝᓑᓎᒉᓎᓛᓛᓘᓛᒉᓖᓎᓜᓜᓊᓐᓎᒉᒓᒓᒓᒓ"));
			fLogSizeMsgIssued = true;
		}
	}

	#endregion

	#region ExceptionLog()

	/// <summary>
	/// Either records the message and returns, so the caller goes on to the next item, or throws at
	/// once and ends the caller's loop.
	/// </summary>
	private void ExceptionLog(string sException)
	{
		if (DisplayErrorMessageOption)
		{
			LogLines(sException);
			return;
		}

		throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(sException);
	}

	/// <summary>
	/// Exception logging.
	/// </summary>
	/// <param name="exception">The <see cref="System.Exception"/>.</param>
	/// <param name="itemPath">The fully qualified path.</param>
	private void ExceptionLog(System.Exception exception, string itemPath)
	{
		if (DisplayErrorMessageOption)
		{
			LogLines(itemPath + StringDecoder.Decode("ᒣᒉ") + exception.Message);
			return;
		}

		// The original exception becomes the inner exception, so its cause is kept when errors are
		// not collected.
		throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(itemPath + StringDecoder.Decode("ᒣᒉ") + exception.Message, exception);
	}

	#endregion

	#region GatherItems()

	/// <summary>
	/// Fills the caller's lists without clearing them, so items are added to whatever the lists
	/// already hold.
	/// </summary>
	public void GatherItems(IExecutionContext context, System.Collections.Generic.LinkedList<FileEntry> files, System.Collections.Generic.LinkedList<FileEntry> folders)
	{
		ValidateArgs();
		ResetLog();

		string[] asPaths = pathString.Split(cPatternSeparators, StringSplitOptions.RemoveEmptyEntries);
		foreach (string sPath in asPaths)
		{
			// A pending stop ends gathering quietly, without throwing the collected log.
			if (context.IsStopExecutionPending)
				return;

			// Each pattern is expanded with an empty relative path as its starting point.
			ExpandPattern(context, sPath, string.Empty, files, folders);
		}

		// When errors are collected, every line logged during gathering is thrown here as one
		// exception, after all patterns were tried.
		if (DisplayErrorMessageOption && sLog.Length > 0 && !context.IsStopExecutionPending)
		{
			throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(sLog.ToString());
		}
	}

	#endregion

	#region TransferItems()

	/// <summary>
	/// Gathers items, creates the destination folders, copies or moves each file, and after a move
	/// removes the source folders left empty.
	/// </summary>
	public void TransferItems(IExecutionContext context, bool fCopy, string sTargetFolder, bool fCreateTarget)
	{
		ValidateArgs();
		sTargetFolder = sTargetFolder.Trim();
		// Trailing separators are removed so that joining with a separator below gives exactly one
		// between the destination and the rest.
		sTargetFolder = PathHelper.TrimTrailingSeparators(sTargetFolder);
		if (sTargetFolder.Length == 0)
		{
			throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒭᓎᓜᓝᓒᓗᓊᓝᓒᓘᓗᒉᓏᓘᓕᓍᓎᓛᒉᓒᓜᒉᓎᓖᓙᓝᓢᒗ"));
		}

		ResetLog();

		System.Collections.Generic.LinkedList<FileEntry> files = new System.Collections.Generic.LinkedList<FileEntry>();
		System.Collections.Generic.LinkedList<FileEntry> folders = new System.Collections.Generic.LinkedList<FileEntry>();
		// When errors are displayed, gathering throws its collected log. That exception is
		// swallowed here because sLog still holds the same lines and is handled below; without
		// display, the exception goes to the caller.
		try
		{
			GatherItems(context, files, folders);
		}
		catch (System.Exception)
		{
			if (context.IsStopExecutionPending)
				return;
			if (!DisplayErrorMessageOption)
				throw;
		}

		// Progress counts one step per folder creation and one per file, and a move adds a second
		// step per folder for the cleanup pass. Example: 2 folders and 6 files give 8 steps for a
		// copy and 10 for a move.
		int total = files.Count + folders.Count;
		if (!fCopy)
			total += folders.Count;

		// With nothing to do, logged gathering errors take precedence over the no-match error;
		// otherwise the call returns without touching the destination.
		if (total == 0)
		{
			if (sLog.Length > 0)
				throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(sLog.ToString());
			if (ErrorIfNoMatchOption)
				throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒷᓘᒉᓏᓒᓕᓎᓜᒉᓏᓘᓞᓗᓍᒉᓝᓑᓊᓝᒉᓖᓊᓝᓌᓑᓎᓜᒉᓝᓑᓎᒉᓜᓙᓎᓌᓒᓏᓒᓎᓍᒉᓙᓊᓝᓝᓎᓛᓗᒗ"));
			return;
		}

		// The destination is created only after items were found, so a run that matches nothing
		// never creates it.
		if (!System.IO.Directory.Exists(sTargetFolder))
		{
			if (fCreateTarget)
				System.IO.Directory.CreateDirectory(sTargetFolder);
			else
				throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(string.Concat(StringDecoder.Decode("ᒭᓎᓜᓝᓒᓗᓊᓝᓒᓘᓗᒉᓏᓘᓕᓍᓎᓛᒉᒋ"), sTargetFolder, StringDecoder.Decode("ᒋᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒊ")));
		}

		string sAction = StringDecoder.Decode("ᒬᓘᓙᓢᓒᓗᓐᒉ");
		if (!fCopy)
			sAction = StringDecoder.Decode("ᒶᓘᓟᓒᓗᓐᒉ");

		int index = 0;
		int fileCount = files.Count;
		int folderCount = folders.Count;
		string sFileCount = files.Count.ToString();
		string sFolderCount = folders.Count.ToString();

		try
		{
			try
			{
				// Create the target folders first.
				foreach (FileEntry folder in folders)
				{
					try
					{
						// A pending stop is raised as an exception so it passes through the same
						// handler as item errors. With errors collected, it is logged once for
						// each remaining item; otherwise the outer catch drops it.
						if (context.IsStopExecutionPending)
							throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒸᓙᓎᓛᓊᓝᓒᓘᓗᒉᓌᓊᓗᓌᓎᓕᓕᓎᓍᒉᓋᓢᒉᓝᓑᓎᒉᓞᓜᓎᓛᒗ"));

						index++;
						if (ShowProgressOption)
						{
							string sStatus = string.Concat(StringDecoder.Decode("ᒬᓛᓎᓊᓝᓒᓗᓐᒉᓏᓘᓕᓍᓎᓛᒉᒑ"), index, StringDecoder.Decode("ᒉᓘᓏᒉ"), sFolderCount, StringDecoder.Decode("ᒒᒣᒉ"), folder.SourceFullPath);
							int percent = -1;
							if (total != 0)
								percent = 100 * index / total;
							context.UpdateStatusOnMainWindow(sStatus, percent, false);
						}

						// Trailing separators are removed first, because GetFileName of a path
						// ending in a separator returns an empty name.
						string sFolderName = System.IO.Path.GetFileName(PathHelper.TrimTrailingSeparators(folder.SourceFullPath));
						string sTargetPath;
						// An empty relative path puts the folder directly under the destination.
						// Example: destination C:\out, relative path a\b and source C:\src\a\b\c
						// give C:\out\a\b\c.
						if (folder.RelativePath.Length > 0)
							sTargetPath = string.Concat(sTargetFolder, System.IO.Path.DirectorySeparatorChar, folder.RelativePath, System.IO.Path.DirectorySeparatorChar, sFolderName);
						else
							sTargetPath = string.Concat(sTargetFolder, System.IO.Path.DirectorySeparatorChar, sFolderName);

						if (!System.IO.Directory.Exists(sTargetPath))
							System.IO.Directory.CreateDirectory(sTargetPath);
					}
					catch (System.Exception exception)
					{
						ExceptionLog(exception, folder.SourceFullPath);
					}
				}

				// Copy or move the files.
				index = 0;
				foreach (FileEntry file in files)
				{
					try
					{
						if (context.IsStopExecutionPending)
							throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒸᓙᓎᓛᓊᓝᓒᓘᓗᒉᓌᓊᓗᓌᓎᓕᓕᓎᓍᒉᓋᓢᒉᓝᓑᓎᒉᓞᓜᓎᓛᒗ"));

						index++;
						if (ShowProgressOption)
						{
							string sStatus = string.Concat(sAction, StringDecoder.Decode("ᓏᓒᓕᓎᒉᒑ"), index, StringDecoder.Decode("ᒉᓘᓏᒉ"), sFileCount, StringDecoder.Decode("ᒒᒣᒉ"), file.SourceFullPath);
							int percent = -1;
							if (total != 0)
								percent = 100 * (index + folderCount) / total;
							context.UpdateStatusOnMainWindow(sStatus, percent, false);
						}

						// The target keeps the file's relative path below the destination and
						// takes the file name from the source path.
						string sTargetFile = string.Concat(sTargetFolder, System.IO.Path.DirectorySeparatorChar, file.RelativePath, System.IO.Path.DirectorySeparatorChar, System.IO.Path.GetFileName(file.SourceFullPath));
						// With OverwriteOption false, an existing target makes the call throw, and
						// that failure is logged or thrown for this file alone.
						if (fCopy)
							Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(file.SourceFullPath, sTargetFile, OverwriteOption);
						else
							Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(file.SourceFullPath, sTargetFile, OverwriteOption);
					}
					catch (System.Exception exception)
					{
						ExceptionLog(exception, file.SourceFullPath);
					}
				}

				// After a move, remove the source folders that were emptied, deepest first.
				if (!fCopy && folders.Count > 0)
				{
					index = 0;
					System.Collections.Generic.List<string> folderPaths = new System.Collections.Generic.List<string>(folders.Count);
					foreach (FileEntry folder in folders)
					{
						folderPaths.Add(folder.SourceFullPath);
					}
					// Sorting and then reversing puts every subfolder before its parent, because a
					// parent path is a prefix of its child's path and sorts before it. A parent
					// can then be empty when its turn comes.
					folderPaths.Sort(System.StringComparer.CurrentCulture);
					folderPaths.Reverse();

					foreach (string sFolderPath in folderPaths)
					{
						try
						{
							if (context.IsStopExecutionPending)
								throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒸᓙᓎᓛᓊᓝᓒᓘᓗᒉᓌᓊᓗᓌᓎᓕᓕᓎᓍᒉᓋᓢᒉᓝᓑᓎᒉᓞᓜᓎᓛᒗ"));

							index++;
							if (ShowProgressOption)
							{
								string sStatus = string.Concat(StringDecoder.Decode("ᒭᓎᓕᓎᓝᓒᓗᓐᒉᓏᓘᓕᓍᓎᓛᒉᓒᓏᒉᓎᓖᓙᓝᓢᒉᒑ"), index, StringDecoder.Decode("ᒉᓘᓏᒉ"), sFolderCount, StringDecoder.Decode("ᒒᒣᒉ"), sFolderPath);
								int percent = -1;
								if (total != 0)
									percent = 100 * (index + folderCount + fileCount) / total;
								context.UpdateStatusOnMainWindow(sStatus, percent, false);
							}

							System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(sFolderPath);
							// Only folders with no files and no subfolders are removed; a folder
							// with anything left in it is kept without an error.
							if (directory.Exists && directory.GetFiles().Length == 0 && directory.GetDirectories().Length == 0)
								directory.Delete();
						}
						catch (System.Exception exception)
						{
							ExceptionLog(exception, sFolderPath);
						}
					}
				}
			}
			catch
			{
				// An exception that escapes the item handlers is swallowed only when a stop is
				// pending, which is how a stop ends a non-collecting run quietly.
				if (!context.IsStopExecutionPending)
					throw;
			}
		}
		finally
		{
			// Runs whether the run ended normally, by exception or by stop, so the status display
			// is always reset when progress is shown.
			if (ShowProgressOption)
				context.UpdateStatusOnMainWindow(StringDecoder.Decode(""), -1, true);
		}

		// A stopped run never throws its log, even when lines were collected.
		if (DisplayErrorMessageOption && sLog.Length > 0 && !context.IsStopExecutionPending)
		{
			throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(sLog.ToString());
		}
	}

	#endregion

	#region DeleteItems()

	/// <summary>
	/// Gathers items the same way as TransferItems, deletes each file, then removes the folders
	/// that are empty, passing fRecycle on to the shell deletion.
	/// </summary>
	public void DeleteItems(IExecutionContext context, bool fRecycle)
	{
		ValidateArgs();
		ResetLog();

		System.Collections.Generic.LinkedList<FileEntry> files = new System.Collections.Generic.LinkedList<FileEntry>();
		System.Collections.Generic.LinkedList<FileEntry> folders = new System.Collections.Generic.LinkedList<FileEntry>();
		try
		{
			GatherItems(context, files, folders);
		}
		catch (System.Exception)
		{
			if (context.IsStopExecutionPending)
				return;
			if (!DisplayErrorMessageOption)
				throw;
		}

		// Each folder counts once here, because folders are only removed, never created.
		int total = files.Count + folders.Count;
		if (total == 0)
		{
			if (sLog.Length > 0)
				throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(sLog.ToString());
			if (ErrorIfNoMatchOption)
				throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒷᓘᒉᓏᓒᓕᓎᓜᒉᓏᓘᓞᓗᓍᒉᓝᓑᓊᓝᒉᓖᓊᓝᓌᓑᓎᓜᒉᓝᓑᓎᒉᓜᓙᓎᓌᓒᓏᓒᓎᓍᒉᓙᓊᓝᓝᓎᓛᓗᒗ"));
			return;
		}

		string sAction = StringDecoder.Decode("ᒶᓘᓟᓒᓗᓐᒉᓝᓘᒉᓛᓎᓌᓢᓌᓕᓎᒉᓋᓒᓗᒉᒖᒉ");
		if (!fRecycle)
			sAction = StringDecoder.Decode("ᒭᓎᓕᓎᓝᓒᓗᓐᒉ");

		int index = 0;
		int fileCount = files.Count;
		string sFileCount = files.Count.ToString();
		string sFolderCount = folders.Count.ToString();

		try
		{
			try
			{
				foreach (FileEntry file in files)
				{
					try
					{
						if (context.IsStopExecutionPending)
							throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒸᓙᓎᓛᓊᓝᓒᓘᓗᒉᓌᓊᓗᓌᓎᓕᓕᓎᓍᒉᓋᓢᒉᓝᓑᓎᒉᓞᓜᓎᓛᒗ"));

						index++;
						if (ShowProgressOption)
						{
							string sStatus = string.Concat(sAction, StringDecoder.Decode("ᓏᓒᓕᓎᒉᒑ"), index, StringDecoder.Decode("ᒉᓘᓏᒉ"), sFileCount, StringDecoder.Decode("ᒒᒣᒉ"), file.SourceFullPath);
							int percent = -1;
							if (total != 0)
								percent = 100 * index / total;
							context.UpdateStatusOnMainWindow(sStatus, percent, false);
						}

						SingleFile(file.SourceFullPath, fRecycle);
					}
					catch (System.Exception exception)
					{
						ExceptionLog(exception, file.SourceFullPath);
					}
				}

				// Remove the folders that are empty, deepest first.
				index = 0;
				System.Collections.Generic.List<string> folderPaths = new System.Collections.Generic.List<string>(folders.Count);
				foreach (FileEntry folder in folders)
				{
					folderPaths.Add(folder.SourceFullPath);
				}
				folderPaths.Sort(System.StringComparer.CurrentCulture);
				folderPaths.Reverse();

				foreach (string sFolderPath in folderPaths)
				{
					try
					{
						if (context.IsStopExecutionPending)
							throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒸᓙᓎᓛᓊᓝᓒᓘᓗᒉᓌᓊᓗᓌᓎᓕᓕᓎᓍᒉᓋᓢᒉᓝᓑᓎᒉᓞᓜᓎᓛᒗ"));

						index++;
						if (ShowProgressOption)
						{
							string sStatus = string.Concat(StringDecoder.Decode("ᒭᓎᓕᓎᓝᓒᓗᓐᒉᓏᓘᓕᓍᓎᓛᒉᓒᓏᒉᓎᓖᓙᓝᓢᒉᒑ"), index, StringDecoder.Decode("ᒉᓘᓏᒉ"), sFolderCount, StringDecoder.Decode("ᒒᒣᒉ"), sFolderPath);
							int percent = -1;
							if (total != 0)
								percent = 100 * (index + fileCount) / total;
							context.UpdateStatusOnMainWindow(sStatus, percent, false);
						}

						System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(sFolderPath);
						// Folders that still contain anything, such as files that failed to
						// delete, are left in place.
						if (directory.Exists && directory.GetFiles().Length == 0 && directory.GetDirectories().Length == 0)
							SingleFolder(sFolderPath, fRecycle);
					}
					catch (System.Exception exception)
					{
						ExceptionLog(exception, sFolderPath);
					}
				}
			}
			catch
			{
				if (!context.IsStopExecutionPending)
					throw;
			}
		}
		finally
		{
			if (ShowProgressOption)
				context.UpdateStatusOnMainWindow(StringDecoder.Decode(""), -1, true);
		}

		if (DisplayErrorMessageOption && sLog.Length > 0 && !context.IsStopExecutionPending)
		{
			throw BriraVik.Exceptions.Base.ExceptionFactory.CreateMMDBaseException(sLog.ToString());
		}
	}

	#endregion

	#region Shell deletion

	/// <summary>
	/// Resolves the full path, demands write permission, applies ValidateLocalAbsolutePath, and
	/// requires the file to exist before passing it to the shell.
	/// </summary>
	private static void SingleFile(string lFullyQualifiedPathName, bool fRecycle)
	{
		string sourceFilename = dGetFullPath(lFullyQualifiedPathName);

		new System.Security.Permissions.FileIOPermission(System.Security.Permissions.FileIOPermissionAccess.Write, sourceFilename).Demand();
		ValidateLocalAbsolutePath(sourceFilename);

		if (System.IO.File.Exists(sourceFilename) == false)
		{
			throw new System.IO.FileNotFoundException(StringDecoder.Decode("ᒯᓒᓕᓎᒉᒋ") + lFullyQualifiedPathName + StringDecoder.Decode("ᒋᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒗ"));
		}

		CoDeleteFileAndFolder(sourceFilename, fRecycle, false);
	}

	private static void SingleFolder(string lFullyQualifiedPathName, bool fRecycle)
	{
		// Unlike SingleFile, this uses the plain full path, without the trailing-separator
		// rejection or the case correction.
		string sourceFolderName = System.IO.Path.GetFullPath(lFullyQualifiedPathName);

		CheckPermissions(sourceFolderName, System.Security.Permissions.FileIOPermissionAccess.Write);
		ValidateLocalAbsolutePath(sourceFolderName);

		if (System.IO.Directory.Exists(sourceFolderName) == false)
		{
			throw new System.IO.DirectoryNotFoundException(StringDecoder.Decode("ᒭᓒᓛᓎᓌᓝᓘᓛᓢᒉᒋ") + lFullyQualifiedPathName + StringDecoder.Decode("ᒋᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒗ"));
		}

		// Root folders are refused before the shell call, so a drive root is never passed for
		// deletion.
		if (PathIsRoot(sourceFolderName))
		{
			throw new System.IO.IOException(StringDecoder.Decode("ᒬᓘᓞᓕᓍᒉᓗᓘᓝᒉᓌᓘᓖᓙᓕᓎᓝᓎᒉᓘᓙᓎᓛᓊᓝᓒᓘᓗᒉᓜᓒᓗᓌᓎᒉᓍᓒᓛᓎᓌᓝᓘᓛᓢᒉᓒᓜᒉᓊᒉᓛᓘᓘᓝᒉᓍᓒᓛᓎᓌᓝᓘᓛᓢᒣᒉᒋ") + lFullyQualifiedPathName + StringDecoder.Decode("ᒋᒗ"));
		}

		CoDeleteFileAndFolder(sourceFolderName, fRecycle, true);
	}

	/// <summary>
	/// Demands UI and write permissions, builds a shell request for one path, and calls
	/// SHFileOperation with unmanaged-code permission asserted only for that call.
	/// </summary>
	private static void CoDeleteFileAndFolder(string path, bool fRecycle, bool fIsFolder)
	{
		// Check for arbitrary user code capability first
		new System.Security.Permissions.UIPermission(System.Security.Permissions.UIPermissionWindow.SafeSubWindows).Demand();

		// Now check for the necessary FileIOPermission.
		System.Security.Permissions.FileIOPermissionAccess access = System.Security.Permissions.FileIOPermissionAccess.Write;
		// Folder permissions go through CheckPermissions, which adds a trailing separator to the
		// path before the demand.
		if (fIsFolder)
			CheckPermissions(path, access);
		else
			new System.Security.Permissions.FileIOPermission(access, path).Demand();

		// Silent, no confirmation, no error UI; undo is allowed only when recycling.
		short flags;
		if (fRecycle)
			flags = 1108;
		else
			flags = 1044;

		string[] paths = new string[1];
		paths[0] = path;
		// Operation 3 is the shell's delete operation.
		FileOperation operationInfo = ShellOperation(3, flags, paths, null);

		int result;
		new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Assert();
		try
		{
			result = ShellApi.SHFileOperation(ref operationInfo);
		}
		finally
		{
			// Reverting in finally ends the assert even when the call throws.
			System.Security.CodeAccessPermission.RevertAssert();
		}

		// Zero means success. Any other value becomes an exception, which the callers' per-item
		// handlers log or rethrow.
		if (result != 0)
			ThrowWin32Error(result);
	}

	/// <summary>
	/// Joins the paths, each followed by the same decoded suffix.
	/// </summary>
	private static string NullTerminatedList(string[] paths)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach (string path in paths)
		{
			sb.Append(path + StringDecoder.Decode("ᑩ"));
		}
		return sb.ToString();
	}

	private static void CheckPermissions(string dir, System.Security.Permissions.FileIOPermissionAccess access)
	{
		// The two tests use & rather than &&, so both are evaluated, with the same result; a
		// separator is added only when the path ends in neither kind.
		if (dir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), System.StringComparison.Ordinal) == false & dir.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString(), System.StringComparison.Ordinal) == false)
		{
			dir += System.IO.Path.DirectorySeparatorChar.ToString();
		}
		new System.Security.Permissions.FileIOPermission(access, dir).Demand();
	}

	#endregion

	#region Path helpers

	/// <summary>
	/// Validate an absolute path accessed via the local file system.
	/// </summary>
	/// <param name="path">Possibly user input.</param>
	private static void ValidateLocalAbsolutePath(string path)
	{
		if (path.StartsWith(StringDecoder.Decode("ᓅᓅᒗᓅ"), System.StringComparison.Ordinal))
		{
			throw new System.ArgumentException(StringDecoder.Decode("ᒽᓑᓎᒉᓐᓒᓟᓎᓗᒉᓙᓊᓝᓑᒉᒑ") + path + StringDecoder.Decode("ᒒᒉᓒᓜᒉᓊᒉᓀᓒᓗᒜᒛᒉᓍᓎᓟᓒᓌᓎᒉᓙᓊᓝᓑᒗᒉᒭᓘᓗᒐᓝᒉᓞᓜᓎᒉᓙᓊᓝᓑᓜᒉᓜᓝᓊᓛᓝᓒᓗᓐᒉᓠᓒᓝᓑᒉᒐᓅᒗᒐᒗ"));
		}
	}

	/// <summary>
	/// Rejects empty paths and paths ending in a separator, then returns an absolute path with
	/// trailing separators removed and the last element's case taken from disk.
	/// </summary>
	private static string dGetFullPath(string path)
	{
		verifyPath(path);
		return cleanPath(path);
	}

	private static void verifyPath(string path)
	{
		if (path.Length == 0)
			throw new System.ArgumentNullException(StringDecoder.Decode("ᓙᓊᓝᓑ"));

		// A trailing separator marks a folder path, which the file deletion route does not accept.
		if (path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), System.StringComparison.Ordinal) || path.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString(), System.StringComparison.Ordinal))
			throw new System.ArgumentException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓏᓒᓕᓎᒉᓙᓊᓝᓑᒉᒋ") + path + StringDecoder.Decode("ᒋ"));
	}

	private static string cleanPath(string path)
	{
		// Runs from the inside out: make absolute, trim trailing separators, then correct the
		// case.
		return safeCaseCorrect(TrimTrailingSpecialCharacters(System.IO.Path.GetFullPath(path)));
	}

	/// <summary>
	/// Take out the trailing slashes.
	/// </summary>
	private static string TrimTrailingSpecialCharacters(string path)
	{
		return path.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
	}

	/// <summary>
	/// Return the path with the case of its last element as stored on disk.
	/// </summary>
	private static string safeCaseCorrect(string path)
	{
		try
		{
			if (!PathIsRoot(path))
			{
				// The parent is listed with the name as a search pattern, and the first match's
				// FullName carries the case as stored on disk.
				System.IO.DirectoryInfo parent = new System.IO.DirectoryInfo(Microsoft.VisualBasic.FileIO.FileSystem.GetParentPath(path));
				if (System.IO.File.Exists(path))
					return parent.GetFiles(System.IO.Path.GetFileName(path))[0].FullName;
				if (System.IO.Directory.Exists(path))
					return parent.GetDirectories(System.IO.Path.GetFileName(path))[0].FullName;
			}
			return path;
		}
		catch (System.Exception exception)
		{
			// These types mean the path could not be resolved or read, and the input is then
			// returned unchanged; any other exception propagates.
			if (!(exception is System.ArgumentException) && !(exception is System.ArgumentNullException) && !(exception is System.IO.PathTooLongException) && !(exception is System.NotSupportedException) && !(exception is System.IO.DirectoryNotFoundException) && !(exception is System.Security.SecurityException) && !(exception is System.UnauthorizedAccessException))
				throw;
			return path;
		}
	}

	/// <summary>
	/// Check if the path is really just a drive
	/// </summary>
	private static bool PathIsRoot(string path)
	{
		// A relative path is never treated as a root.
		if (!System.IO.Path.IsPathRooted(path))
			return false;

		path = path.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
		// Example: "C:\" trims to "C:", whose root is "C:", so the result is true; for "C:\dir"
		// the root "C:\" differs, so the result is false. Case is ignored.
		return (string.Compare(path, System.IO.Path.GetPathRoot(path), System.StringComparison.OrdinalIgnoreCase) == 0);
	}

	#endregion

	#region ThrowWin32Error()

	/// <summary>
	/// Map Win32 errors to managed exception types.
	/// </summary>
	/// <param name="error">The error code returned by the shell operation.</param>
	private static void ThrowWin32Error(int error)
	{
		// Known codes map to specific exception types; any other code falls through to an
		// IOException.
		switch (error)
		{
			// ERROR_FILE_NOT_FOUND
			case 2:
				throw new System.IO.FileNotFoundException();
			// ERROR_PATH_NOT_FOUND
			case 3:
				throw new System.IO.DirectoryNotFoundException();
			// ERROR_ACCESS_DENIED
			case 5:
				throw new System.UnauthorizedAccessException();
			// ERROR_FILENAME_EXCED_RANGE
			case 206:
				throw new System.IO.PathTooLongException();
			// ERROR_INVALID_DRIVE
			case 15:
				throw new System.IO.DriveNotFoundException();
			// ERROR_OPERATION_ABORTED, ERROR_CANCELLED
			case 995:
			case 1223:
				throw new OperationCanceledException();
		}
		// The message text comes from Win32Exception for the given code.
		throw new System.IO.IOException(new System.ComponentModel.Win32Exception(error).Message, System.Runtime.InteropServices.Marshal.GetHRForLastWin32Error());
	}

	#endregion

	#region FileEntry

	/// <summary>
	/// A file or folder found for processing, with its path relative to the processed root.
	/// </summary>
	public class FileEntry
	{
		/// <summary>
		/// Both paths start empty, so tests such as RelativePath.Length work unless a caller
		/// assigns null.
		/// </summary>
		private string sourceFullPath = string.Empty;
		private string relativePath = string.Empty;

		public string SourceFullPath
		{
			get { return sourceFullPath; }
			set { sourceFullPath = value; }
		}

		public string RelativePath
		{
			get { return relativePath; }
			set { relativePath = value; }
		}

		public override string ToString()
		{
			// Joins both paths with a single decoded character between them.
			return sourceFullPath + StringDecoder.Decode("ᒩ") + relativePath;
		}
	}

	#endregion
}
