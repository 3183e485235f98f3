using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using BriraVik.Exceptions.Macro;
using BriraVik.Exceptions.Execution;
using BriraVik.MacroBuilder;
using Xunit;

/// <summary>
/// A step for the tests: it waits until released, counting its runs.
/// </summary>
public class WaitingStep : MacroStep
{
    /// <summary>
    /// It starts released so runs of this step pass straight through. A test resets it to hold a
    /// macro in its run.
    /// </summary>
    public static readonly ManualResetEvent Release = new ManualResetEvent(true);
    public static int Runs;

    public override int UniqueId { get { return 99001; } }
    public override string Title { get { return "Wait"; } }
    public override string QuickHelpText { get { return "Waits."; } }
    public override string Summary { get { return "Waits."; } }
    public override Icon Icon { get { return null; } }
    public override IStepEditControl CreateStepEditControl(IVariableContainer args) { return null; }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        Release.WaitOne();
        // Runs go up on macro threads while tests read the count, hence the atomic increment.
        Interlocked.Increment(ref Runs);
        return new StepResult();
    }
}

public class TestStepFactory : IStepFactoryAssembly
{
    /// <summary>
    /// Only 99001 is known here; any other id gives null.
    /// </summary>
    public IStep CreateStep(int id) { return id == 99001 ? new WaitingStep() : null; }
    public LinkedList<IStepInfo> AvailableSteps() { return new LinkedList<IStepInfo>(); }
    public LinkedList<IStepCategory> AvailableCategories() { return new LinkedList<IStepCategory>(); }
}

public class MacroTests
{
    // As Program.Main does: the missing icons load as blank.
    static MacroTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    internal static MainForm OpenWindow()
    {
        MainForm form = new MainForm();
        IStepFactory factory = ((IMacroEngine)form.Engine).StepFactory;
        // It is added only once, since the engine's factory list can already hold one from an
        // earlier window.
        if (!factory.AssemblyStepFactories.Exists(f => f is TestStepFactory))
        {
            factory.AssemblyStepFactories.Add(new TestStepFactory());
        }
        form.Show();
        return form;
    }

    internal static string NewFolder(MainForm form)
    {
        // Eight random hex characters, so folders from other tests and earlier runs do not clash.
        string folder = "F" + Guid.NewGuid().ToString("N").Substring(0, 8);
        form.CreateFolder(folder);
        return folder;
    }

    internal static string MacroFile(MainForm form, string folder, string name)
    {
        return Path.Combine(Path.Combine(form.Engine.GetCurrentRepository().RootUrl, folder), name + ".macro");
    }

    [Fact]
    public void FolderIsCreatedAndOnlyAnEmptyOneIsDeleted()
    {
        MainForm form = OpenWindow();
        string folder = NewFolder(form);
        string path = Path.Combine(form.Engine.GetCurrentRepository().RootUrl, folder);
        Assert.True(Directory.Exists(path));
        form.CreateMacro("Inside");

        // The folder still holds a macro, so deleting it must fail and leave it in place.
        Assert.ThrowsAny<Exception>(() => form.DeleteSelectedFolder());
        Assert.True(Directory.Exists(path));

        form.DeleteSelectedMacro();
        form.DeleteSelectedFolder();
        Assert.False(Directory.Exists(path));
        form.Close();
    }

    [Fact]
    public void MacroIsSavedAndFoundAgainAfterARestart()
    {
        MainForm form = OpenWindow();
        string folder = NewFolder(form);
        form.CreateMacro("Kept");
        MacroObject macro = form.SelectedMacro;
        macro.Notes = "some notes";
        macro.AllowMultipleInstances = true;
        macro.ShowStatusOnMainWindow = false;
        macro.LoggingEnabled = true;
        macro.LogStepFailure = true;
        macro.SetVariablesFrom(new Dictionary<string, string> { { "count", "3" } });
        // Indent and the failure settings are set away from their defaults, so the reload shows
        // they were saved.
        macro.SetStepsFrom(new List<IStep> { new SetVariableStep { Key = "count", Value = "4", Indent = 1, FailureAction = FailureActionType.SetVariable, OnFailureVariableName = "count" } });
        form.SaveSelectedMacro();
        Assert.True(File.Exists(MacroFile(form, folder, "Kept")));
        form.Close();

        MainForm again = OpenWindow();
        IMacro loaded = ((IMacroEngine)again.Engine).GetMacroByPath(MacroFile(again, folder, "Kept"));
        Assert.Equal("some notes", loaded.Notes);
        Assert.True(loaded.AllowMultipleInstances);
        Assert.False(loaded.ShowStatusOnMainWindow);
        // LogStepStart was never set and must load as false.
        Assert.True(loaded.LoggingEnabled && loaded.LogStepFailure && !loaded.LogStepStart);
        Assert.Equal("3", loaded.GetCloneOfVariables()["count"]);
        IStep step = Assert.Single(loaded.GetCloneOfSteps());
        Assert.Equal("4", Assert.IsType<SetVariableStep>(step).Value);
        Assert.Equal(1, step.Indent);
        Assert.Equal(FailureActionType.SetVariable, step.FailureAction);
        Assert.Equal("count", step.OnFailureVariableName);
        again.Close();
    }

    [Fact]
    public void ValuesOfSpacesComeBackAfterARestartAndEmptyOnesStayEmpty()
    {
        MainForm form = OpenWindow();
        string folder = NewFolder(form);
        form.CreateMacro("Spaces");
        MacroObject macro = form.SelectedMacro;
        macro.SetVariablesFrom(new Dictionary<string, string> { { "gap", " " }, { "none", "" } });
        // An Optional of a single space must not be trimmed away on save. FirstVariable is left
        // unset and must load as "".
        macro.SetStepsFrom(new List<IStep> { new SplitTextStep { Source = "Ab12 cd345 Ab", Optional = " ", ResultVariable = "count" } });
        form.SaveSelectedMacro();
        form.Close();

        MainForm again = OpenWindow();
        IMacro loaded = ((IMacroEngine)again.Engine).GetMacroByPath(MacroFile(again, folder, "Spaces"));
        // Notes were never set and load as "", not null.
        Assert.Equal("", loaded.Notes);
        Assert.Equal(" ", loaded.GetCloneOfVariables()["gap"]);
        Assert.Equal("", loaded.GetCloneOfVariables()["none"]);
        SplitTextStep step = Assert.IsType<SplitTextStep>(Assert.Single(loaded.GetCloneOfSteps()));
        Assert.Equal(" ", step.Optional);
        Assert.Equal("", step.FirstVariable);
        again.Close();
    }

    [Fact]
    public void RenameMovesTheFileAndRefusesATakenName()
    {
        MainForm form = OpenWindow();
        string folder = NewFolder(form);
        form.CreateMacro("Taken");
        form.CreateMacro("Old");
        // "taken" clashes with "Taken": names are compared without regard to case.
        Assert.Throws<MacroAlreadyExistsException>(() => form.CreateMacro("taken"));

        form.RenameSelectedMacro("New");
        Assert.False(File.Exists(MacroFile(form, folder, "Old")));
        Assert.True(File.Exists(MacroFile(form, folder, "New")));
        Assert.Equal("New", form.SelectedMacro.Name);

        Assert.Throws<MacroAlreadyExistsException>(() => form.RenameSelectedMacro("Taken"));
        Assert.True(File.Exists(MacroFile(form, folder, "New")));
        form.Close();
    }

    [Fact]
    public void DeleteRemovesTheFileButNotWhileTheMacroRuns()
    {
        MainForm form = OpenWindow();
        string folder = NewFolder(form);
        form.CreateMacro("Busy");
        MacroObject macro = form.SelectedMacro;
        macro.SetStepsFrom(new List<IStep> { new WaitingStep() });
        // Holding the event keeps the macro inside WaitingStep, so it counts as running.
        WaitingStep.Release.Reset();
        macro.Execute();
        try
        {
            Assert.Throws<MacroRunningException>(() => form.DeleteSelectedMacro());
            Assert.True(File.Exists(MacroFile(form, folder, "Busy")));
        }
        finally
        {
            // The release sits in finally so a failed assert never leaves the macro thread, or
            // later waiting steps, blocked.
            WaitingStep.Release.Set();
        }
        // This waits up to 5 seconds for the run to end before deleting.
        for (int i = 0; i < 100 && macro.ExecutingThreadCount > 0; i++)
        {
            Thread.Sleep(50);
        }
        form.DeleteSelectedMacro();
        Assert.False(File.Exists(MacroFile(form, folder, "Busy")));
        Assert.Null(form.SelectedMacro);
        form.Close();
    }

    [Fact]
    public void CommandLineRunsTheMacroAtThePathAndRefusesAnUnknownOne()
    {
        MainForm form = OpenWindow();
        string folder = NewFolder(form);
        form.CreateMacro("Called");
        form.SelectedMacro.SetStepsFrom(new List<IStep> { new WaitingStep() });
        // Runs is static and shared by all tests, so the check compares against this baseline.
        int runs = WaitingStep.Runs;

        // The lower-case name and forward slashes show that the path still finds "Called".
        form.ProcessCommandLineParameters(new[] { MacroFile(form, folder, "called").Replace(Path.DirectorySeparatorChar, '/') });
        for (int i = 0; i < 100 && WaitingStep.Runs == runs; i++)
        {
            Thread.Sleep(50);
        }
        Assert.Equal(runs + 1, WaitingStep.Runs);

        Assert.Throws<MacroNotFoundException>(() => form.ProcessCommandLineParameters(new[] { MacroFile(form, folder, "Missing") }));
        form.Close();
    }
}
