using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraVik.Exceptions.Execution;
using BriraVik.MacroBuilder;
using Xunit;
using Status = StepResult.OutcomeStatus;

/// <summary>
/// A step for the run tests: it adds its name and its evaluated Text to the run's variable
/// "trace", then fails when asked, or returns Result for its first Repeat runs and Proceed after.
/// </summary>
public class ProbeStep : MacroStep
{
    /// <summary>
    /// Shared by every probe in every run and raised from the run threads, hence Interlocked. Tests
    /// compare it before and after a wait to see whether a run is still executing steps.
    /// </summary>
    public static int Ticks;
    [SaveInApply] public string Name = "p";
    [SaveInApply] public string Text = "";
    [SaveInApply] public Status Result;
    [SaveInApply] public int Repeat;
    [SaveInApply] public int Sleep;
    [SaveInApply] public bool Fail;
    /// <summary>
    /// Counts this probe's executions, so Result is returned only for the first Repeat of them.
    /// </summary>
    private int runs;

    public override int UniqueId { get { return 99002; } }
    public override string Title { get { return Name; } }
    public override string QuickHelpText { get { return "Probes."; } }
    public override string Summary { get { return "Probe " + Text; } }
    public override Icon Icon { get { return null; } }
    public override IStepEditControl CreateStepEditControl(IVariableContainer args) { return null; }

    public override StepResult Execute(IExecutionContext context)
    {
        Interlocked.Increment(ref Ticks);
        Thread.Sleep(Sleep);
        // The trace grows by name, evaluated text and a space, e.g. Name "p" and Text
        // "@@b@@/@@a@@" with b=12, a=1 add "p12/1 ". It is written before Fail throws, so a
        // failing probe still shows in the trace.
        context.SetVariable("trace", context.GetVariable("trace") + Name + context.Evaluate(Text) + " ");
        if (Fail)
        {
            throw new InvalidOperationException("Probe " + Name + " failed.");
        }
        // With Repeat=2 the first two runs return Result and the third returns Proceed. Repeat=0
        // always proceeds.
        return new StepResult { ResultCode = runs++ < Repeat ? Result : Status.Proceed };
    }
}

/// <summary>
/// Records the debug events; at a breakpoint it keeps the run's variables, calls AtBreak on the
/// run thread and resumes the run once it has paused.
/// </summary>
public class TestDebugger : IMacroDebugger
{
    public readonly List<string> Events = new List<string>();
    public readonly ManualResetEvent Ended = new ManualResetEvent(false);
    public Dictionary<string, string> Seen;
    public Action<IMacroThread> AtBreak = thread => { };
    public bool DebugStepByStep { get; set; }

    public void OnDebugEvent(DebugEventArgs args)
    {
        IMacroThread thread = args.MacroThread;
        // Events arrive on the run threads while the test thread may read the list.
        lock (Events)
        {
            Events.Add(args.Code + " " + args.NextStepIndex);
        }
        if (args.Code == DebugEventArgs.DebugEventType.BreakpointReached)
        {
            // Seen is set only here, so it stays null for a run that never reaches a breakpoint.
            Seen = thread.CurrentVariableCopies;
            AtBreak(thread);
            // This handler runs on the run thread, so waiting here for the pause would block the
            // run itself. The resume waits on a pool thread until the run is suspended or has
            // ended.
            ThreadPool.QueueUserWorkItem(delegate
            {
                RunTests.WaitFor(() => thread.IsSuspended || !thread.IsInExecution);
                thread.ResumeMacroExecution();
            });
        }
        if (args.Code == DebugEventArgs.DebugEventType.ExecutionThreadEnded)
        {
            Ended.Set();
        }
    }
}

public class RunTests
{
    static RunTests()
    {
        // As in Program.Main: the missing icon resources answer empty.
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    /// <summary>
    /// Polls at most 400 times, 25 ms apart (about 10 s), and returns quietly on timeout. Callers
    /// assert the condition themselves.
    /// </summary>
    internal static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 400 && !condition(); i++)
        {
            Thread.Sleep(25);
        }
    }

    /// <summary>
    /// Waits for the condition while handling the window's messages (the run's status updates).
    /// </summary>
    internal static bool Pump(Func<bool> condition)
    {
        // The test thread owns the window, so its messages are handled only if the wait pumps
        // them.
        WaitFor(() => { Application.DoEvents(); return condition(); });
        // Checked once more so a timeout returns false.
        return condition();
    }

    /// <summary>
    /// A new macro made in the window, with the initial variables "name=value" (and "trace").
    /// </summary>
    internal static MacroObject NewMacro(MainForm form, string[] variables, params IStep[] steps)
    {
        MacroTests.NewFolder(form);
        form.CreateMacro("Run");
        MacroObject macro = form.SelectedMacro;
        // "b=" gives b an empty value. An entry without '=' throws, a repeated name throws in
        // ToDictionary, and text after a second '=' is dropped.
        Dictionary<string, string> initial = variables.ToDictionary(v => v.Split('=')[0], v => v.Split('=')[1]);
        // Always starts empty, replacing any "trace" given in the list.
        initial["trace"] = "";
        macro.SetVariablesFrom(initial);
        macro.SetStepsFrom(steps.ToList());
        return macro;
    }

    internal static string StatusText(MainForm form)
    {
        // Reads the private status label by its field name, so renaming the field breaks this.
        return ((ToolStripItem)typeof(MainForm).GetField("statusLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;
    }

    internal static ProbeStep P(string name, int indent = 0)
    {
        return new ProbeStep { Name = name, Indent = indent };
    }

    /// <summary>
    /// The last step: its breakpoint shows the variables the steps before it left.
    /// </summary>
    internal static ProbeStep End()
    {
        return new ProbeStep { Name = "end", Breakpoint = true };
    }

    internal static TestDebugger Run(MacroObject macro, TestDebugger debugger = null, List<int> selected = null)
    {
        debugger = debugger ?? new TestDebugger();
        if (selected == null)
        {
            macro.Execute(debugger);
        }
        else
        {
            macro.Execute(debugger, selected);
        }
        // A 20 s bound, so a stuck run fails the test instead of hanging it.
        Assert.True(debugger.Ended.WaitOne(20000));
        // The end event can come before the thread count falls. Waiting keeps the next Execute on
        // this macro from meeting a run still counted as executing.
        WaitFor(() => macro.ExecutingThreadCount == 0);
        return debugger;
    }

    internal static string Trace(MacroObject macro, params IStep[] steps)
    {
        // End is always appended; its breakpoint captures the trace the steps before it left.
        macro.SetStepsFrom(steps.Concat(new IStep[] { End() }).ToList());
        return Run(macro).Seen["trace"];
    }

    [Fact]
    public void StepsSetAndReadVariablesAndReferencesAreEvaluated()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = NewMacro(form, new[] { "a=1", "b=" },
            new SetVariableStep { Key = "b", Value = "@@a@@2" }, new ProbeStep { Name = "p", Text = "@@b@@/@@a@@" }, End());
        Dictionary<string, string> seen = Run(macro).Seen;
        Assert.Equal("p12/1 ", seen["trace"]);
        Assert.Equal("1", seen["a"]);
        Assert.Equal("12", seen["b"]);
        form.Close();
    }

    [Fact]
    public void FailedStepGoesToANamedOrNumberedStepOrSetsAVariable()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = NewMacro(form, new[] { "target=c", "flag=no" });
        ProbeStep fail = new ProbeStep { Name = "a", Fail = true, FailureAction = FailureActionType.GoToStep, OnFailureGoto = "@@target@@" };
        // a fails and jumps to the step named by @@target@@, which is "c", so b is skipped.
        Assert.Equal("a c ", Trace(macro, fail, P("b"), P("c")));
        // Step numbers count from 1: a=1, b=2, c=3.
        fail.OnFailureGoto = "3";
        Assert.Equal("a c ", Trace(macro, fail, P("b"), P("c")));
        fail.FailureAction = FailureActionType.SetVariable;
        fail.OnFailureVariableName = "flag";
        fail.OnFailureVariableValue = "set @@target@@";
        // SetVariable does not jump: flag becomes "set c", and the next step prints "-set c".
        Assert.Equal("a b-set c ", Trace(macro, fail, new ProbeStep { Name = "b", Text = "-@@flag@@" }));
        form.Close();
    }

    [Fact]
    public void FailedStepEndsTheMacroWithAnErrorBox()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = NewMacro(form, new string[0], new ProbeStep { Name = "a", Fail = true }, End());
        TestDebugger debugger = new TestDebugger();
        macro.Execute(debugger);
        // The error box is modal, so any other open form is closed repeatedly, for up to 100 × 200
        // ms (20 s), until the run ends.
        for (int i = 0; i < 100 && !debugger.Ended.WaitOne(200); i++)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList())
            {
                box.BeginInvoke(new Action(box.Close));
            }
        }
        Assert.True(debugger.Ended.WaitOne(0));
        // The run ended at the failure and never reached End's breakpoint.
        Assert.Null(debugger.Seen);
        form.Close();
    }

    [Fact]
    public void LoopJumpAndDisabledStepsFollowTheResultRules()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = NewMacro(form, new string[0]);
        // L's Redo enters its indented block twice, and B jumps back to L each time, so y never
        // runs. On its third run L proceeds past its block. J's JumpIfTrue passes over x, and the
        // disabled d is skipped.
        Assert.Equal("L i B L i B L J e ", Trace(macro,
            new ProbeStep { Name = "L", Result = Status.Redo, Repeat = 2 },
            P("i", 1),
            new ProbeStep { Name = "B", Indent = 1, Result = Status.JumpToBackward, Repeat = 9 },
            P("y", 1),
            new ProbeStep { Name = "J", Result = Status.JumpIfTrue, Repeat = 1 },
            P("x", 1),
            new ProbeStep { Name = "d", Enabled = false },
            P("e")));
        form.Close();
    }

    [Fact]
    public void MainWindowShowsTheRunningStepUntilTheRunIsStopped()
    {
        MainForm form = MacroTests.OpenWindow();
        // Repeat int.MaxValue loops until stopped. The 50 ms sleep leaves the window time to show
        // the step.
        MacroObject macro = NewMacro(form, new string[0], new ProbeStep { Name = "Busy", Sleep = 50, Result = Status.Redo, Repeat = int.MaxValue });
        macro.Execute();
        Assert.True(Pump(() => StatusText(form).StartsWith("Busy")));
        macro.StopExecution(true, 0);
        Assert.True(Pump(() => macro.ExecutingThreadCount == 0 && StatusText(form) == ""));
        form.Close();
    }

    [Fact]
    public void PauseResumeAndStopAllRuns()
    {
        MainForm form = MacroTests.OpenWindow();
        // The indented step's 20 ms sleep paces the loop so ticks can be counted.
        MacroObject macro = NewMacro(form, new string[0], new ProbeStep { Name = "L", Result = Status.Redo, Repeat = int.MaxValue }, new ProbeStep { Indent = 1, Sleep = 20 });
        macro.Execute();
        int ticks = ProbeStep.Ticks;
        // At least five more executions before pausing.
        WaitFor(() => ProbeStep.Ticks > ticks + 4);
        macro.SuspendExecution(true, 0);
        WaitFor(() => macro.SuspendedThreadCount == 1);
        ticks = ProbeStep.Ticks;
        // 300 ms without a single execution shows the run is paused.
        Thread.Sleep(300);
        Assert.Equal(ticks, ProbeStep.Ticks);

        macro.ResumeExecution(true, 0);
        WaitFor(() => ProbeStep.Ticks > ticks + 4);
        Assert.True(ProbeStep.Ticks > ticks + 4);
        macro.StopExecution(true, 0);
        WaitFor(() => macro.ExecutingThreadCount == 0);
        Assert.Equal(0, macro.ExecutingThreadCount);
        form.Close();
    }

    [Fact]
    public void AbortEndsOneRunAndASecondRunNeedsMultipleInstances()
    {
        MainForm form = MacroTests.OpenWindow();
        // The 60 s sleep keeps the first run busy while the second Execute is tried.
        MacroObject macro = NewMacro(form, new string[0], new ProbeStep { Sleep = 60000 });
        TestDebugger first = new TestDebugger();
        IMacroThread thread = macro.Execute(first);
        Assert.Throws<MultipleInstanceException>(() => macro.Execute());
        macro.AllowMultipleInstances = true;
        TestDebugger second = new TestDebugger();
        macro.Execute(second);
        Assert.Equal(2, macro.ExecutingThreadCount);

        // false with a thread id aborts only that run; true with 0 aborts all of them.
        macro.AbortExecution(false, thread.ExecutingThreadId);
        Assert.True(first.Ended.WaitOne(5000));
        WaitFor(() => macro.ExecutingThreadCount == 1);
        Assert.Equal(1, macro.ExecutingThreadCount);
        macro.AbortExecution(true, 0);
        Assert.True(second.Ended.WaitOne(5000));
        Assert.True(Pump(() => StatusText(form) == ""));
        form.Close();
    }

    [Fact]
    public void VariableChangedAtABreakpointIsSeenByALaterStep()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = NewMacro(form, new[] { "x=1" }, new ProbeStep { Name = "a", Text = "@@x@@" },
            new ProbeStep { Name = "b", Text = "@@x@@", Breakpoint = true }, End());
        // The breakpoint stops before b runs, so b already sees the value set here: "a1 b2 ".
        TestDebugger debugger = new TestDebugger { AtBreak = thread => thread.SetVariableFromDebugger("x", "2") };
        Assert.Equal("a1 b2 ", Run(macro, debugger).Seen["trace"]);
        form.Close();
    }

    [Fact]
    public void StepByStepStopsBeforeEachStepAndSelectedStepsRunAlone()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = NewMacro(form, new string[0], P("a"), P("b"), P("c"), End());
        TestDebugger debugger = Run(macro, new TestDebugger { DebugStepByStep = true });
        // Step by step breaks before each step index 0 to 3. Each StepExecuted reports the next
        // index, and the end reports 0.
        Assert.Equal(new[] { "BreakpointReached 0", "StepExecuted 1", "BreakpointReached 1", "StepExecuted 2", "BreakpointReached 2",
            "StepExecuted 3", "BreakpointReached 3", "StepExecuted 4", "ExecutionThreadEnded 0" }, debugger.Events);

        // The steps selected in the window's step list run alone.
        macro.LoggingEnabled = true;
        macro.LogStepStart = true;
        form.SelectMacro(macro.Name);
        // Index 2 is c. Adding item 0 (a) gives a run of a and c alone, which the log numbers 1
        // and 2.
        form.SelectStep(2);
        ((ListView)typeof(MainForm).GetField("macroStepList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Items[0].Selected = true;
        ((ToolStripItem)typeof(MainForm).GetField("toolStripMenuItem11", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        // Logs/<folder>/<macro name>.log; NewMacro names the macro "Run".
        string log = Path.Combine(Path.Combine(Path.Combine(AppDataPaths.AppDataFolder, "Logs"), macro.Folder), "Run.log");
        WaitFor(() => File.Exists(log) && macro.ExecutingThreadCount == 0);
        string text = File.ReadAllText(log);
        Assert.Contains("Step 1 started: a", text);
        Assert.Contains("Step 2 started: c", text);
        Assert.DoesNotContain(": b", text);
        Assert.DoesNotContain(": end", text);
        form.Close();
    }

    [Fact]
    public void LogFileFollowsTheLoggingSwitches()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = NewMacro(form, new[] { "flag=" }, P("a"),
            new ProbeStep { Name = "b", Fail = true, FailureAction = FailureActionType.SetVariable, OnFailureVariableName = "flag" }, End());
        string log = Path.Combine(Path.Combine(Path.Combine(AppDataPaths.AppDataFolder, "Logs"), macro.Folder), "Run.log");
        Run(macro);
        // With logging off, no log file is written at all.
        Assert.False(File.Exists(log));

        macro.LoggingEnabled = true;
        macro.LogStepStart = true;
        macro.LogStepFailure = true;
        Run(macro);
        string text = File.ReadAllText(log);
        Assert.Contains("Step 1 started: a", text);
        Assert.Contains("Step 2 failed: b", text);
        // Success lines are off at this point.
        Assert.DoesNotContain("Step 1 succeeded", text);

        macro.LogStepStart = false;
        macro.LogStepFailure = false;
        macro.LogStepSuccess = true;
        // The log is deleted so the checks below see only this run's lines.
        File.Delete(log);
        Run(macro);
        text = File.ReadAllText(log);
        Assert.Contains("Step 1 succeeded: a", text);
        Assert.DoesNotContain("Step 1 started", text);
        Assert.DoesNotContain("Step 2 failed", text);
        form.Close();
    }
}
