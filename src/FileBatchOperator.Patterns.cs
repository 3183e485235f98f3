using System.Collections.Generic;
using System.IO;
using BriraVik.Win32Api;

/// <summary>
/// FileBatchOperator's other half: the mode, the pattern expander that GatherItems runs for each
/// pattern, and the shell operation that deletes or recycles one item.
/// </summary>
public partial class FileBatchOperator
{
	/// <summary>
	/// Where the items go: into the target folder.
	/// </summary>
	public enum OperationMode
	{
		DestinationAsFolder
	}

	private OperationMode operationMode;

	private static readonly char[] wildcards = { '*', '?' };

	/// <summary>
	/// Expands one pattern into the lists. A path naming a folder stands for all it holds;
	/// otherwise the last part of the path is a file name, which may hold the wildcards * and ?.
	/// A pattern with wildcards (or a folder) also matches in every subfolder: each file keeps
	/// the folder it was found in, relative to the pattern's folder (relPath), and each subfolder
	/// holding a match is gathered, unless FlattenStructureOption puts every file straight into
	/// the target. With AppendOption the pattern's folder itself is taken along: the relative
	/// paths begin with its name and it is gathered too. Files and folders whose names match one
	/// of the PathDerivCopy patterns are left out, a folder with all it holds.
	/// </summary>
	private void ExpandPattern(IExecutionContext context, string path, string relPath, LinkedList<FileEntry> files, LinkedList<FileEntry> folders)
	{
		string folder = PathHelper.TrimTrailingSeparators(path.Trim());
		string pattern = "*";
		if (!Directory.Exists(folder))
		{
			pattern = Path.GetFileName(folder);
			folder = Path.GetDirectoryName(folder);
		}

		string[] found;
		string[] subfolders = new string[0];
		HashSet<string> excluded = new HashSet<string>();
		try
		{
			found = Directory.GetFiles(folder, pattern);
			if (pattern.IndexOfAny(wildcards) >= 0)
				subfolders = Directory.GetDirectories(folder);
			if (!noPathDerivCopyMatches)
			{
				foreach (string exclusion in cPathDerivCopy)
				{
					excluded.UnionWith(Directory.GetFileSystemEntries(folder, exclusion.Trim()));
				}
			}
		}
		catch (System.Exception exception)
		{
			ExceptionLog(exception, path);
			return;
		}

		FileEntry takenAlong = null;
		if (relPath.Length == 0 && AppendOption && !FlattenStructureOption)
		{
			takenAlong = new FileEntry { SourceFullPath = folder };
			relPath = Path.GetFileName(folder);
		}
		int filesBefore = files.Count;
		foreach (string file in found)
		{
			if (!excluded.Contains(file))
				files.AddLast(new FileEntry { SourceFullPath = file, RelativePath = FlattenStructureOption ? string.Empty : relPath });
		}
		foreach (string subfolder in subfolders)
		{
			if (context.IsStopExecutionPending)
				return;
			if (excluded.Contains(subfolder))
				continue;

			int before = files.Count;
			ExpandPattern(context, Path.Combine(subfolder, pattern), Path.Combine(relPath, Path.GetFileName(subfolder)), files, folders);
			if (files.Count > before && !FlattenStructureOption)
				folders.AddLast(new FileEntry { SourceFullPath = subfolder, RelativePath = relPath });
		}
		if (takenAlong != null && files.Count > filesBefore)
			folders.AddLast(takenAlong);
	}

	/// <summary>
	/// The shell's description of an operation on the paths; each path ends with a null character
	/// and the marshalled string adds the second one that ends the list.
	/// </summary>
	private static FileOperation ShellOperation(int func, short flags, string[] from, string[] to)
	{
		FileOperation operation = new FileOperation();
		operation.Function = func;
		operation.Flags = flags;
		operation.From = NullTerminatedList(from);
		if (to != null)
			operation.To = NullTerminatedList(to);
		return operation;
	}
}
