/*
 * Runs a loop over files, one file per call to Execute. On the first call for a step position,
 * GetLoopStateHolder evaluates SourcePath and builds a filtered list of full paths. It stores that
 * list in executionContext.LoopStateHolders under a key made from CurrentStepIndex and
 * ChildMacroStack. Each later call reads the next listed file that still exists, writes the
 * enabled file variables and returns Redo. When the list is used up, or any exception occurs, the
 * state is disposed and removed, and the step returns JumpIfTrue. An exception is also stored in
 * result.Error.
 */
using System;
using System.Collections.Generic;
using BriraVik.Common;
using BriraVik.Step;
using System.IO;
using BriraVik.Exceptions.Base;
using System.Drawing;
using BriraVik.Step.Flow;

public class FileLoopStep:MarkedSettingsStep 
{
	/// <summary>
	/// Holds the progress of one loop. Index is the position of the next entry to read in
	/// MatchingFileList. The list is filled once, when the state is created. Dispose does nothing,
	/// but it is called whenever the holder is removed.
	/// </summary>
	private class LoopState:IDisposable 
	{
		private int index;
		private List<String> files = new List<string>();

		public int Index 
		{
			get { return index; }
			set { index = value; }
		}


		public List<string> MatchingFileList 
		{
			get { return files; }
		}

		public void Dispose()
		{
			
		}
	}
	

	#region Properties 
	[SaveInApply]
	private string sourcePath;

	/// <summary>
	/// Evaluated only when the loop state is built, so a change made while the loop is running
	/// takes effect only after the state is removed.
	/// </summary>
	public string SourcePath
	{
		get { return sourcePath; }
		set { sourcePath = value; }
	}
	[SaveInApply]
	private bool includeSubdirectories;

	public bool IncludeSubdirectories
	{
		get { return includeSubdirectories; }
		set { includeSubdirectories = value; }
	}
	[SaveInApply]
	private bool throwIfNoFiles;

	/// <summary>
	/// Checked after the hidden, system and read-only filters, so it also throws when every found
	/// file was filtered out.
	/// </summary>
	public bool ThrowIfNoFiles
	{
		get { return throwIfNoFiles; }
		set { throwIfNoFiles = value; }
	}
	[SaveInApply]
	private bool skipHidden;

	/// <summary>
	/// The Skip filters are applied once, while the list is built. If a file's attributes can't be
	/// read, the error is ignored and the file is kept.
	/// </summary>
	public bool SkipHidden
	{
		get { return skipHidden; }
		set { skipHidden = value; }
	}
	[SaveInApply]
	private bool skipSystem;

	public bool SkipSystem
	{
		get { return skipSystem; }
		set { skipSystem = value; }
	}
	[SaveInApply]
	private bool skipReadOnly;

	public bool SkipReadOnly
	{
		get { return skipReadOnly; }
		set { skipReadOnly = value; }
	}

	[SaveInApply]
	private bool setNameVariable;

	/// <summary>
	/// Each Set flag controls whether one file value is written to the variable named by its paired
	/// string, for every file the loop visits.
	/// </summary>
	public bool SetNameVariable
	{
		get { return setNameVariable; }
		set { setNameVariable = value; }
	}
	[SaveInApply]
	private string nameVariable;

	public string NameVariable
	{
		get { return nameVariable; }
		set { nameVariable = value; }
	}
	[SaveInApply]
	private bool setExtensionVariable;

	public bool SetExtensionVariable
	{
		get { return setExtensionVariable; }
		set { setExtensionVariable = value; }
	}
	[SaveInApply]
	private string extensionVariable;

	public string ExtensionVariable
	{
		get { return extensionVariable; }
		set { extensionVariable = value; }
	}
	[SaveInApply]
	private bool setFileNameVariable;

	public bool SetFileNameVariable
	{
		get { return setFileNameVariable; }
		set { setFileNameVariable = value; }
	}
	[SaveInApply]
	private string fileNameVariable;

	public string FileNameVariable
	{
		get { return fileNameVariable; }
		set { fileNameVariable = value; }
	}

	[SaveInApply]
	private bool setDirectoryVariable;

	public bool SetDirectoryVariable
	{
		get { return setDirectoryVariable; }
		set { setDirectoryVariable = value; }
	}
	[SaveInApply]
	private string directoryVariable;

	public string DirectoryVariable
	{
		get { return directoryVariable; }
		set { directoryVariable = value; }
	}
	[SaveInApply]
	private bool setFullPathVariable;

	public bool SetFullPathVariable
	{
		get { return setFullPathVariable; }
		set { setFullPathVariable = value; }
	}
	[SaveInApply]
	private string fullPathVariable;

	public string FullPathVariable
	{
		get { return fullPathVariable; }
		set { fullPathVariable = value; }
	}
	[SaveInApply]
	private bool setSizeVariable;

	public bool SetSizeVariable
	{
		get { return setSizeVariable; }
		set { setSizeVariable = value; }
	}
	[SaveInApply]
	private string sizeVariable;

	public string SizeVariable
	{
		get { return sizeVariable; }
		set { sizeVariable = value; }
	}
	[SaveInApply]
	private bool setCreatedVariable;

	/// <summary>
	/// The created, accessed and modified values are the local times, formatted as the long date, a
	/// decoded separator and the long time, all in the current culture.
	/// </summary>
	public bool SetCreatedVariable
	{
		get { return setCreatedVariable; }
		set { setCreatedVariable = value; }
	}
	[SaveInApply]
	private string createdVariable;

	public string CreatedVariable
	{
		get { return createdVariable; }
		set { createdVariable = value; }
	}
	[SaveInApply]
	private bool setAccessedVariable;

	public bool SetAccessedVariable
	{
		get { return setAccessedVariable; }
		set { setAccessedVariable = value; }
	}
	[SaveInApply]
	private string accessedVariable;

	public string AccessedVariable
	{
		get { return accessedVariable; }
		set { accessedVariable = value; }
	}

	[SaveInApply]
	private bool setModifiedVariable;

	public bool SetModifiedVariable
	{
		get { return setModifiedVariable; }
		set { setModifiedVariable = value; }
	}
	[SaveInApply]
	private string modifiedVariable;

	public string ModifiedVariable
	{
		get { return modifiedVariable; }
		set { modifiedVariable = value; }
	}
	[SaveInApply]
	private bool showStatus;

	/// <summary>
	/// Controls the per-file status text and progress value, and the clearing of the status when
	/// the loop ends or fails.
	/// </summary>
	public bool ShowStatus
	{
		get { return showStatus; }
		set { showStatus = value; }
	}

	#endregion
	static Icon stepIcon = StepIcons.Icon16;
	public override int UniqueId
	{
		get { return 4106; }
	}

	public override string Title
	{
		get { return StringDecoder.Decode("ᒲᓝᓎᓛᓊᓝᓎᒉᒽᓑᓛᓘᓞᓐᓑᒉᒯᓒᓕᓎᓜ"); }
	}

	public override string QuickHelpText
	{
		get { return HelpTextReader.ReadHelpText(StringDecoder.Decode("ᒼᓝᓎᓙᓜᓅᒲᓝᓎᓛᓊᓝᓒᓘᓗᓜᓅᒯᓒᓕᓎᓜᒗᓑᓝᓖ")); }
	}

	public override string Summary
	{
		get
		{
			// The summary includes SourcePath unevaluated, as it is stored.
			return
				StringDecoder.Decode("ᒻᓎᓙᓎᓊᓝᒉᓝᓑᓎᒉᓜᓝᓎᓙᒉᓋᓕᓘᓌᓔᒉᓋᓎᓕᓘᓠᒉᓏᓘᓛᒉᓎᓊᓌᓑᒉᓏᓒᓕᓎᒉᓝᓑᓊᓝᒉᓖᓊᓝᓌᓑᓎᓜᒉᒋ") + this.SourcePath +
				StringDecoder.Decode("ᒋᒗ");

		}
	}

	public override Icon Icon
	{
		get { return stepIcon; }
	}
	public override StepResult Execute(IExecutionContext executionContext)
	{
		StepResult result = new StepResult();
		result.ResultCode = StepResult.OutcomeStatus.Proceed;
		try
		{
			// This call may throw, for example when the source file or directory is missing; the
			// catch below handles it.
			LoopState state = GetLoopStateHolder(executionContext);
			bool fileFound = false;
			// A listed file that no longer exists is skipped in the same call, so one call can
			// move Index past several entries.
			while (state.Index < state.MatchingFileList.Count)
			{
				string fileFullPath = state.MatchingFileList[state.Index];
				// Index is advanced before it is used, so it becomes the 1-based number shown in
				// the status text, and the next call starts after this file.
				++state.Index;
				if (ShowStatus) 
				{
					string statusText = StringDecoder.Decode("ᒲᓝᓎᓛᓊᓝᓒᓘᓗᒉᒖᒉᒯᓒᓕᓎᒉᒑ") + state.Index + StringDecoder.Decode("ᒉᓘᓏᒉ") + state.MatchingFileList.Count + StringDecoder.Decode("ᒒᒣᒉ") + fileFullPath;
					int progressBarValue = -1;
					if (state.MatchingFileList.Count > 0)
					{
						// With 3 files, the second file gives (int)(200.0 / 3) = 66 and the last
						// file gives 100.
						progressBarValue = (int)((100.0 * state.Index) / (state.MatchingFileList.Count));
					}
					executionContext.UpdateStatusOnMainWindow(statusText,progressBarValue,false); 
				}

				FileInfo fileInfo = new FileInfo(fileFullPath);
				if(fileInfo.Exists)
				{
					fileFound = true;
					if (SetNameVariable) 
						executionContext.SetVariable(NameVariable, Path.GetFileNameWithoutExtension(fileInfo.Name));
					if (SetExtensionVariable)
						executionContext.SetVariable(ExtensionVariable, fileInfo.Extension);
					if (SetFileNameVariable) 
						executionContext.SetVariable(FileNameVariable, fileInfo.Name);
					if (SetFullPathVariable)
						executionContext.SetVariable(FullPathVariable, fileInfo.FullName);
					if (SetDirectoryVariable)
						executionContext.SetVariable(DirectoryVariable, fileInfo.DirectoryName);
					if (SetSizeVariable) 
						executionContext.SetVariable(SizeVariable, fileInfo.Length.ToString());
					if (SetCreatedVariable)
						executionContext.SetVariable(CreatedVariable, fileInfo.CreationTime.ToLongDateString() + StringDecoder.Decode("ᒕᒉ") + fileInfo.CreationTime.ToLongTimeString());
					if (SetAccessedVariable)
						executionContext.SetVariable(AccessedVariable, fileInfo.LastAccessTime.ToLongDateString() + StringDecoder.Decode("ᒕᒉ") + fileInfo.LastAccessTime.ToLongTimeString());
					if (SetModifiedVariable)
						executionContext.SetVariable(ModifiedVariable, fileInfo.LastWriteTime.ToLongDateString() + StringDecoder.Decode("ᒕᒉ") + fileInfo.LastWriteTime.ToLongTimeString());
					// Stops at the first file that exists, so each call handles exactly one file.
					break;
				}
			}
			// If the while loop finished without a break, Index has reached Count. The state is
			// removed so that a later entry to this step rebuilds the list from SourcePath.
			if (!fileFound && state.Index >= state.MatchingFileList.Count)
			{
				string stateHolderKey = LoopStateKeys.GetStepKey(executionContext.CurrentStepIndex, executionContext.ChildMacroStack);
				// The key is present here, because GetLoopStateHolder added it in this call or an
				// earlier one.
				executionContext.LoopStateHolders[stateHolderKey].Dispose();
				executionContext.LoopStateHolders.Remove(stateHolderKey);
				// The run goes on past the step block, also when no file was found at all.
				result.ResultCode = StepResult.OutcomeStatus.JumpIfTrue;
				if (ShowStatus) 
				{
					// An empty text with a value of -1 clears the status when the loop ends.
					executionContext.UpdateStatusOnMainWindow("", -1, true); 
				}
			}
			else
			{
				// A file was found and its variables are set.
				result.ResultCode = StepResult.OutcomeStatus.Redo;
			}
		}
		catch (Exception ex) 
		{
			// The cleanup is wrapped in its own try, so a failure here can't replace the original
			// exception. ContainsKey is needed because the error may have been thrown before the
			// state was added.
			try
			{
				string stateHolderKey = LoopStateKeys.GetStepKey(executionContext.CurrentStepIndex, executionContext.ChildMacroStack);
				if (executionContext.LoopStateHolders.ContainsKey(stateHolderKey))
				{
					executionContext.LoopStateHolders[stateHolderKey].Dispose();
					executionContext.LoopStateHolders.Remove(stateHolderKey);
				}
				if (ShowStatus)
				{
					executionContext.UpdateStatusOnMainWindow("", -1, true);
				}
			}
			catch { } 
			// A failed step also leaves the loop, and it carries the exception in result.Error.
			result.ResultCode = StepResult.OutcomeStatus.JumpIfTrue;
			result.Error = ex; 
		}
		return result;

	}


	/// <summary>
	/// Returns the stored state for this step position, or builds, filters and stores a new one.
	/// </summary>
	private LoopState GetLoopStateHolder(IExecutionContext executionContext)
	{
		// The child macro stack is part of the key, so the same step index inside different nested
		// macro calls keeps a separate state.
		string stateHolderKey = LoopStateKeys.GetStepKey(executionContext.CurrentStepIndex, executionContext.ChildMacroStack);
		LoopState state = null;
		if (executionContext.LoopStateHolders.ContainsKey(stateHolderKey))
		{
			state = (LoopState)executionContext.LoopStateHolders[stateHolderKey];
		}
		else
		{
			state = new LoopState();
			state.Index = 0;

			string directoryNameWithPattern = executionContext.Evaluate(SourcePath);
			FileInfo[] fileInfos = null;
			// If either decoded character is in the path, the last path segment is treated as a
			// search pattern inside a directory. Otherwise the path is treated as one file.
			if (directoryNameWithPattern.Contains(StringDecoder.Decode("ᒓ")) || directoryNameWithPattern.Contains(StringDecoder.Decode("ᒨ")))
			{

				// Only the last segment is used as the pattern, so the directory part must be a
				// real path that exists.
				string actualDirectoryName = Path.GetDirectoryName(directoryNameWithPattern);
				string actualFilenameWithPattern = Path.GetFileName(directoryNameWithPattern);
				DirectoryInfo directoryInfo = new DirectoryInfo(actualDirectoryName);
				if (!directoryInfo.Exists)
				{
					throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒭᓒᓛᓎᓌᓝᓘᓛᓢᒉᒋ") + actualDirectoryName + StringDecoder.Decode("ᒋᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓎᓡᓒᓜᓝᒊ"));
				}
				// Searches only the top directory unless IncludeSubdirectories is set.
				SearchOption searchOption = SearchOption.TopDirectoryOnly;
				if (IncludeSubdirectories)
				{
					searchOption = SearchOption.AllDirectories;
				}
				fileInfos = directoryInfo.GetFiles(actualFilenameWithPattern, searchOption);	
			}
			else 
			{
				// A single-file path must exist, or the step fails.
				FileInfo actualFileInfo = new FileInfo(directoryNameWithPattern);
				if (!actualFileInfo.Exists) 
				{
					throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒯᓒᓕᓎᒉᒋ") + directoryNameWithPattern + StringDecoder.Decode("ᒋᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓎᓡᓒᓜᓝᒊ"));
				}
				fileInfos = new FileInfo[] {actualFileInfo};
			}

			foreach (FileInfo fileInfo in fileInfos)
			{
				bool isMatch = true;
				if (SkipHidden) 
				{
					try
					{
						if ((fileInfo.Attributes & FileAttributes.Hidden) != 0)
						{
							isMatch = false;
						}
					}
					catch { } 
				}
				if (SkipSystem) 
				{
					try
					{
						if ((fileInfo.Attributes & FileAttributes.System) != 0)
						{
							isMatch = false;
						}
					}
					catch { } 
				}
				if (SkipReadOnly) 
				{
					try
					{
						if (fileInfo.IsReadOnly)
						{
							isMatch = false;
						}
					}
					catch { } 
				}
				if (isMatch) 
				{
					// Full paths are stored, and Execute checks again whether each file still
					// exists before using it.
					state.MatchingFileList.Add(fileInfo.FullName);
				}
			}
			// An empty list without ThrowIfNoFiles is still stored. The first Execute then ends
			// the loop at once, skipping the step block.
			if (state.MatchingFileList.Count == 0 && ThrowIfNoFiles)
			{
				throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒷᓘᒉᓏᓒᓕᓎᓜᒉᓏᓘᓞᓗᓍᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓜᓙᓎᓌᓒᓏᓒᓎᓍᒉᓙᓊᓝᓝᓎᓛᓗᒊ"));
			}
			// The state is stored only after a successful build. If anything above throws, nothing
			// is stored, and the next entry to this step tries again.
			executionContext.LoopStateHolders.Add(stateHolderKey, state);

		}
		return state;
	}

	public override IStepEditControl CreateStepEditControl(IVariableContainer args)
	{
		return new FileLoopEditControl(this,args);
	}

	public override bool IsInMinimalLicenseSet
	{
		get { return false; }
	}


}
