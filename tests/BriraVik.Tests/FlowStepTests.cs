using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BriraVik.MacroBuilder;
using Xunit;

/// <summary>
/// The Flow steps (013) and the General step (014), made by their factories.
/// </summary>
public class FlowStepTests
{
    static FlowStepTests()
    {
        // Registered once for the class, before any test runs.
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    private readonly FlowStepFactory flow = new FlowStepFactory();

    private T Make<T>(int id, Action<T> setUp) where T : IStep
    {
        T step = (T)flow.CreateStep(id);
        setUp(step);
        return step;
    }

    private static string[] Sorted(string trace)
    {
        return trace.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(item => item, StringComparer.Ordinal).ToArray();
    }

    [Theory]
    [InlineData(4001)]
    [InlineData(4004)]
    [InlineData(4011)]
    [InlineData(4013)]
    [InlineData(4106)]
    [InlineData(4107)]
    [InlineData(4109)]
    public void EveryFlowStepOpensItsEditorAndKeepsItsSettingsThroughTheEditorSaveLoadAndClone(int id)
    {
        IStep step = flow.CreateStep(id);
        Assert.Contains(flow.AvailableSteps(), info => info.UniqueId == id && info.Category == "Flow");
        Assert.False(step.FunctionalitySupported);
        // GetFields with these flags returns no private fields of base classes, so only settings
        // declared on the step's own type are checked.
        FieldInfo[] settings = step.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(SaveInApplyAttribute), false)).ToArray();
        foreach (FieldInfo setting in settings)
        {
            // Each value differs from its default. "<b>" tests XML escaping and the space tests
            // that white space is kept. Any setting that is not a string, bool or enum makes
            // Enum.ToObject throw.
            setting.SetValue(step, setting.FieldType == typeof(string) ? "a <b> " + setting.Name : setting.FieldType == typeof(bool) ? (object)true : Enum.ToObject(setting.FieldType, 1));
        }
        object[] values = settings.Select(s => s.GetValue(step)).ToArray();
        // The settings must also survive a pass through the editor and back.
        Assert.True(TextStepTests.Editor(step).ApplyChanges());

        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("Step");
        doc.AppendChild(root);
        step.Save(root);
        IStep loaded = flow.CreateStep(id);
        loaded.Load(root);
        // The same values must come back after the editor, after Save and Load, and in a clone.
        foreach (IStep copy in new[] { step, loaded, step.Clone() })
        {
            Assert.Equal(values, settings.Select(s => s.GetValue(copy)));
        }
    }

    /// <summary>
    /// The block below the loop runs once a file; the back jump (4011) ends one pass.
    /// </summary>
    [Fact]
    public void ForEachFileRunsTheBlockForEachMatchingFileWithItsRules()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        foreach (string file in new[] { "a.txt", "b.txt", "c.txt", ".h.txt", "x.log", "sub/d.txt" })
        {
            File.WriteAllText(Path.Combine(folder, file), "");
        }
        // SkipHidden below only has an effect if the leading dot makes the file hidden; this
        // confirms it on the running system.
        Assert.NotEqual((FileAttributes)0, File.GetAttributes(Path.Combine(folder, ".h.txt")) & FileAttributes.Hidden);
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = RunTests.NewMacro(form, new[] { "name=", "ext=", "flag=" });
        // The probe at indent 1 is the loop block, and the back jump ends each pass, so "never" is
        // never reached. "after" runs once the loop ends.
        Func<Action<FileLoopStep>, string> run = setUp => RunTests.Trace(macro,
            Make<FileLoopStep>(4106, s => { s.SourcePath = Path.Combine(folder, "*.txt"); s.SetNameVariable = true; s.NameVariable = "name"; s.SetExtensionVariable = true; s.ExtensionVariable = "ext"; setUp(s); }),
            new ProbeStep { Name = "f", Text = "@@name@@@@ext@@", Indent = 1 },
            Make<IStep>(4011, s => s.Indent = 1),
            RunTests.P("never", 1),
            new ProbeStep { Name = "after", Text = "@@flag@@" });

        // Sorted because the file order is not fixed. Without subfolders d.txt is absent, and
        // x.log does not match.
        Assert.Equal(new[] { "after", "fa.txt", "fb.txt", "fc.txt" }, Sorted(run(s => s.SkipHidden = true)));
        // With subfolders, and without SkipHidden, d.txt and .h.txt are both included.
        Assert.Equal(new[] { "after", "f.h.txt", "fa.txt", "fb.txt", "fc.txt", "fd.txt" }, Sorted(run(s => s.IncludeSubdirectories = true)));
        // With no match the block is skipped and flag stays empty. The trace is compared as is,
        // trailing space included.
        Assert.Equal("after ", run(s => s.SourcePath = Path.Combine(folder, "*.none")));
        Assert.Equal("afterfailed ", run(s =>
        {
            s.SourcePath = Path.Combine(folder, "*.none");
            s.ThrowIfNoFiles = true;
            s.FailureAction = FailureActionType.SetVariable;
            s.OnFailureVariableName = "flag";
            s.OnFailureVariableValue = "failed";
        }));
        form.Close();
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ForEachProcessVisitsTheRunningProcessesWhoseNameMatches()
    {
        Process current = Process.GetCurrentProcess();
        Dictionary<string, string> seen = VariableRunTests.RunSteps(new[] { "pid=", "pname=" },
            Make<ForEachProcessStep>(4109, s => { s.UseFilter = true; s.ProcessFilter = current.ProcessName; s.StoreProcessId = true; s.ProcessIdVariable = "pid"; s.StoreProcessName = true; s.ProcessNameVariable = "pname"; }),
            new ProbeStep { Name = "p", Text = "@@pid@@@@pname@@", Indent = 1 });
        // Other processes of the same name may appear too, so only this one is required.
        Assert.Contains("p" + current.Id + current.ProcessName, Sorted(seen["trace"]));
        Assert.All(Sorted(seen["trace"]), item => Assert.EndsWith(current.ProcessName, item));
    }

    [Fact]
    public void ComparisonStepsRunTheirBlockOnlyWhenTheComparisonHolds()
    {
        Dictionary<string, string> seen = VariableRunTests.RunSteps(new[] { "n=3" },
            Make<NumberComparisonStep>(4004, s => { s.FirstNumber = "@@n@@"; s.Comparison = NumberComparisonStep.Operator.Less; s.SecondNumber = "5"; }),
            RunTests.P("a", 1),
            Make<NumberComparisonStep>(4004, s => { s.FirstNumber = "@@n@@"; s.Comparison = NumberComparisonStep.Operator.Less; s.SecondNumber = "5"; s.Negated = true; }),
            RunTests.P("b", 1),
            Make<TextComparisonStep>(4013, s => { s.Text = "Abc"; s.Comparison = TextComparisonStep.Operator.Contains; s.CompareWith = "B"; }),
            RunTests.P("c", 1),
            Make<TextComparisonStep>(4013, s => { s.Text = "Abc"; s.Comparison = TextComparisonStep.Operator.StartsWith; s.CompareWith = "a"; s.MatchCase = true; }),
            RunTests.P("d", 1),
            flow.CreateStep(4001),
            RunTests.P("e"));
        // 3 < 5 gives a; negated, b is skipped. Contains ignores case by default, so c runs. With
        // MatchCase "Abc" does not start with "a", so d is skipped, and e is not in a block.
        Assert.Equal("a c e ", seen["trace"]);
    }

    [Fact]
    public void GeneralStepIsListedRefusesAnEmptyCommentAndLogsItWhenRun()
    {
        MainForm form = MacroTests.OpenWindow();
        form.FillStepCatalogue();
        TreeNodeCollection categories = ((TreeView)typeof(MainForm).GetField("stepCategoryTree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Nodes;
        // A Tag that is not a List<IStepInfo> gives null and fails the comparison.
        Assert.Equal(new[] { "Comment" }, categories.Cast<TreeNode>().Single(node => node.Text == "General").Tag is List<IStepInfo> listed ? listed.Select(info => info.Title) : null);
        Assert.DoesNotContain(categories.Cast<TreeNode>(), node => node.Text == "Flow");

        CommentStep step = (CommentStep)new GeneralStepFactory().CreateStep(1001);
        IStepEditControl editor = TextStepTests.Editor(step);
        // An empty comment is refused and marked on the comment box.
        Assert.False(editor.ApplyChanges());
        Assert.NotEqual("", TextStepTests.Field<ErrorProvider>(editor, "epValidation").GetError(TextStepTests.Field<InputTextBox>(editor, "txtComment")));
        TextStepTests.Field<InputTextBox>(editor, "txtComment").Text = "checked @@total@@ files";
        Assert.True(editor.ApplyChanges());

        MacroObject macro = RunTests.NewMacro(form, new[] { "total=3" }, step);
        macro.LoggingEnabled = true;
        RunTests.Run(macro);
        // The logged text has the variable replaced by its value.
        Assert.Contains("checked 3 files", File.ReadAllText(Path.Combine(AppDataPaths.AppDataFolder, "Logs", macro.Folder, "Run.log")));
        form.Close();
    }
}
