using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The file operation step (4107) made by the Flow factory and run in a macro: FileBatchOperator
/// over a folder tree.
/// </summary>
public class FileBatchTests
{
    static FileBatchTests()
    {
        // Registered once for the class, before any test runs.
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so each test works in its own fresh folder.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public FileBatchTests()
    {
        // Seven files in three subfolders: ten entries, as the counts below expect.
        foreach (string file in new[] { "a.txt", "b.log", "c.doc", "sub/d.txt", "sub/b.log", "sub/deeper/e.log", "skip/f.txt" })
        {
            string path = Path.Combine(root, "src", file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, file);
        }
    }

    private string Source(string pattern = "")
    {
        return Path.Combine(root, "src", pattern);
    }

    private string Target
    {
        get { return Path.Combine(root, "target"); }
    }

    private static string[] Listed(string folder)
    {
        // Strips the folder and its separator. The ordinal sort makes the order fixed, and the
        // expectations assume '/' as the separator.
        return Directory.GetFileSystemEntries(folder, "*", SearchOption.AllDirectories).Select(path => path.Substring(folder.Length + 1)).OrderBy(path => path, StringComparer.Ordinal).ToArray();
    }

    /// <summary>
    /// Runs the step; a failure sets the variable "error".
    /// </summary>
    private string Run(FileBatchStep.Operation kind, string patterns, Action<FileBatchStep> setUp = null)
    {
        FileBatchStep step = (FileBatchStep)new FlowStepFactory().CreateStep(4107);
        step.Kind = kind;
        step.PathString = patterns;
        step.TargetFolder = Target;
        step.FailureAction = FailureActionType.SetVariable;
        step.OnFailureVariableName = "error";
        step.OnFailureVariableValue = "failed";
        setUp?.Invoke(step);
        // "error" starts empty, so the result is "" on success and "failed" on failure.
        return VariableRunTests.RunSteps(new[] { "error=" }, step)["error"];
    }

    private string AllTextAndLogFiles
    {
        get { return Source("*.txt") + ";" + Source("*.log"); }
    }

    [Fact]
    public void CopyKeepsTheRelativePathsOrFlattensThem()
    {
        Assert.Equal("", Run(FileBatchStep.Operation.Copy, AllTextAndLogFiles));
        // The patterns reach into subfolders, and c.doc matches neither. Copied files keep their
        // relative paths.
        Assert.Equal(new[] { "a.txt", "b.log", "skip", "skip/f.txt", "sub", "sub/b.log", "sub/d.txt", "sub/deeper", "sub/deeper/e.log" }, Listed(Target));
        Assert.Equal("sub/deeper/e.log", File.ReadAllText(Path.Combine(Target, "sub/deeper/e.log")));
        // Copying leaves all ten source entries in place.
        Assert.Equal(10, Listed(Source()).Length);

        Directory.Delete(Target, true);
        Assert.Equal("", Run(FileBatchStep.Operation.Copy, Source("*.txt"), step => step.FlattenStructureOption = true));
        // Only files are copied, with no folders.
        Assert.Equal(new[] { "a.txt", "d.txt", "f.txt" }, Listed(Target));
    }

    [Fact]
    public void MoveRemovesTheEmptiedSourceFolders()
    {
        Assert.Equal("", Run(FileBatchStep.Operation.Move, AllTextAndLogFiles));
        Assert.Equal(new[] { "c.doc" }, Listed(Source()));
        // Six files plus the three folders sub, sub/deeper and skip.
        Assert.Equal(9, Listed(Target).Length);
    }

    [Fact]
    public void DeleteRemovesTheFilesAndTheEmptiedFolders()
    {
        Assert.Equal("", Run(FileBatchStep.Operation.Delete, AllTextAndLogFiles));
        Assert.Equal(new[] { "c.doc" }, Listed(Source()));
    }

    [Fact]
    public void RecycleMovesTheFilesIntoTheTrash()
    {
        string trash = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Trash");
        Directory.CreateDirectory(Path.Combine(trash, "files"));
        Assert.Equal("", Run(FileBatchStep.Operation.Recycle, AllTextAndLogFiles));
        Assert.Equal(new[] { "c.doc" }, Listed(Source()));
        // The trash keeps an info file with a Path= line for each file. Its name without the
        // extension is the file's name under "files".
        string note = Directory.GetFiles(Path.Combine(trash, "info")).Single(file => File.ReadAllText(file).Contains("Path=" + Source("sub/deeper/e.log") + "\n"));
        Assert.Equal("sub/deeper/e.log", File.ReadAllText(Path.Combine(trash, "files", Path.GetFileNameWithoutExtension(note))));
    }

    [Fact]
    public void APatternThatMatchesNothingFailsOnlyWhenAsked()
    {
        // By default, a pattern that matches nothing is not a failure.
        Assert.Equal("", Run(FileBatchStep.Operation.Delete, Source("*.none")));
        Assert.Equal("failed", Run(FileBatchStep.Operation.Delete, Source("*.none"), step => step.ErrorIfNoMatchOption = true));
        // A folder that does not exist fails even without the option.
        Assert.Equal("failed", Run(FileBatchStep.Operation.Delete, Path.Combine(root, "none", "*.txt")));
        Assert.Equal(10, Listed(Source()).Length);
    }

    /// <summary>
    /// A pattern without wildcards names one file; exclusions leave out files and whole folders;
    /// a folder with no match is not made; Append takes the pattern's folder along.
    /// </summary>
    [Fact]
    public void PatternsAndExclusionsChooseTheFiles()
    {
        Assert.Equal("", Run(FileBatchStep.Operation.Copy, Source("*.txt") + "\r\n" + Source("b.log"), step =>
        {
            step.PathDerivCopy = "skip;d.*";
            step.AppendOption = true;
        }));
        // "skip" drops the whole folder and "d.*" drops d.txt, so no "sub" folder is made. The
        // pattern without wildcards takes only the top-level b.log, and Append puts everything
        // under "src".
        Assert.Equal(new[] { "src", "src/a.txt", "src/b.log" }, Listed(Target));
    }
}
