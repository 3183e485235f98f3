using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BriraVik;
using BriraVik.MacroBuilder;
using Xunit;

/// <summary>
/// The Python steps, made by their factory: they run over the macro's variables in a macro run
/// started from the window, and edit in the step dialog.
/// </summary>
public class PythonStepTests
{
    static PythonStepTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    private readonly PythonStepFactory factory = new PythonStepFactory();

    private static IEnumerable<FieldInfo> Settings(IStep step)
    {
        // The fields marked SaveInApply are the step's settings.
        return step.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(SaveInApplyAttribute), false));
    }

    [Fact]
    public void FactoryListsTheThreeStepsInThePythonCategory()
    {
        Assert.Equal("Python", factory.AvailableCategories().Single().Category);
        Assert.Equal(new[] { 9001, 9002, 9003 }, factory.AvailableSteps().Select(info => info.UniqueId));
        Assert.Equal(new[] { typeof(PythonScriptStep), typeof(RunProgramStep), typeof(EvaluateStep) }, new[] { 9001, 9002, 9003 }.Select(id => factory.CreateStep(id).GetType()));
    }

    [Fact]
    public void ScriptSetsAVariableThatAnExpressionReadsIntoANewVariable()
    {
        Dictionary<string, string> seen = VariableRunTests.RunSteps(new[] { "n=4", "out=" },
            new PythonScriptStep { Source = "m = int(n) * 3\nprint('m is', m)", SaveResult = true, Varname = "out" },
            new EvaluateStep { Evaluate = "m + 1", Varname = "r" });
        // The script's m becomes a macro variable: 4 * 3 = 12, and the expression gives 12 + 1 =
        // 13.
        Assert.Equal("13", seen["r"]);
        // The printed output, without its line end, lands in "out".
        Assert.Equal("m is 12", seen["out"]);
    }

    [Fact]
    public void ProgramFileRunsWithItsFolderOnTheModulePath()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "helper.py"), "base = 10\n");
        File.WriteAllText(Path.Combine(folder, "main.py"), "import helper\nq = helper.base + int(n)\nprint(q)\n");
        Dictionary<string, string> seen = VariableRunTests.RunSteps(new[] { "n=4", "folder=" + folder, "out=" },
            new RunProgramStep { Source = "@@folder@@/main.py", AddPath = true, SaveResult = true, Varname = "out" });
        Assert.Equal("14", seen["q"]);
        Assert.Equal("14", seen["out"]);
        Directory.Delete(folder, true);
    }

    [Fact]
    public void PythonErrorFailsTheStepWithPythonsMessage()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = RunTests.NewMacro(form, new[] { "failed=no" },
            new PythonScriptStep { Source = "x = (", FailureAction = FailureActionType.SetVariable, OnFailureVariableName = "failed", OnFailureVariableValue = "yes" },
            RunTests.End());
        macro.LoggingEnabled = true;
        macro.LogStepFailure = true;
        Assert.Equal("yes", RunTests.Run(macro).Seen["failed"]);
        string log = Path.Combine(Path.Combine(Path.Combine(AppDataPaths.AppDataFolder, "Logs"), macro.Folder), "Run.log");
        // Steps are counted from 1. The log sits under Logs, in the macro's folder.
        Assert.Contains("Step 1 failed: Run a Python script - SyntaxError: unexpected EOF while parsing (line 1)", File.ReadAllText(log));
        form.Close();
    }

    /// <summary>
    /// A variable picked in the expression editor stands between the list's markers: one the
    /// macro defines passes and is read by its name in the run, another is marked as an error.
    /// </summary>
    [Fact]
    public void ExpressionMayOnlyNameVariablesTheMacroDefines()
    {
        EvaluateStep step = new EvaluateStep();
        IStepEditControl editor = TextStepTests.Editor(step);
        ComboBox varname = TextStepTests.Field<ComboBox>(editor, "cbVarname");
        // The first item is assumed to be the variable "total" between the list's markers.
        string marked = (string)varname.Items[0];
        InputTextBox expression = TextStepTests.Field<InputTextBox>(editor, "tbExpression");
        varname.Text = marked;
        expression.Text = marked.Replace("total", "other") + " + 1";
        Assert.False(editor.ApplyChanges());
        Assert.Contains("other", TextStepTests.Field<ErrorProvider>(editor, "errorProvider").GetError(expression));

        expression.Text = "int(" + marked + ") * 2";
        Assert.True(editor.ApplyChanges());
        // Variables are strings, hence int(...): 5 * 2 = 10.
        Assert.Equal("10", VariableRunTests.RunSteps(new[] { "total=5" }, step)["total"]);
    }

    [Theory]
    [InlineData(9001, "tbCode")]
    [InlineData(9002, "tbPath")]
    [InlineData(9003, "tbExpression")]
    public void EditorInTheStepDialogRefusesAnEmptySourceAndSettingsAreKept(int id, string sourceBox)
    {
        IStep step = factory.CreateStep(id);
        foreach (FieldInfo setting in Settings(step))
        {
            // Bools become true. Every string gets a keyword, quotes, markup and a comment, which
            // must survive the dialog and the XML.
            setting.SetValue(step, setting.FieldType == typeof(bool) ? (object)true : "if x: y = 'a <b>'  # note");
        }
        object[] values = Settings(step).Select(s => s.GetValue(step)).ToArray();
        TemplateStepDialog dialog = new TemplateStepDialog(step, new Dictionary<string, string> { { "x", "1" } }, new StepTemplateCollectionImp(), new StepTemplateCollectionImp());
        bool refused = false;
        Color keyword = Color.Empty;
        dialog.Shown += delegate
        {
            Control source = TextStepTests.Field<Control>(dialog.CurrentEditControl, sourceBox);
            if (source is RichTextBox code)
            {
                // The first two characters are "if". Only the script box colours keywords;
                // elsewhere the colour stays empty and gives 0 below.
                code.Select(0, 2);
                keyword = code.SelectionColor;
            }
            string text = source.Text;
            source.Text = "";
            ((IButtonControl)dialog.AcceptButton).PerformClick();
            // The empty source counts as refused only if the dialog stayed open and an error was
            // set.
            refused = dialog.Visible && TextStepTests.Field<ErrorProvider>(dialog.CurrentEditControl, "errorProvider").GetError(source).Length > 0;
            source.Text = text;
            ((IButtonControl)dialog.AcceptButton).PerformClick();
        };
        Assert.Equal(DialogResult.OK, dialog.ShowDialog());
        dialog.Dispose();
        Assert.True(refused);
        Assert.Equal(id == 9001 ? Color.Blue.ToArgb() : 0, keyword.ToArgb());

        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("Step");
        doc.AppendChild(root);
        step.Save(root);
        IStep loaded = factory.CreateStep(id);
        loaded.Load(root);
        foreach (IStep copy in new[] { step, loaded, step.Clone() })
        {
            Assert.Equal(values, Settings(copy).Select(s => s.GetValue(copy)));
        }
    }

    [Fact]
    public void ScriptBoxKeepsTheCaretAfterTheTabsItTurnsIntoSpaces()
    {
        TemplateStepDialog dialog = new TemplateStepDialog(factory.CreateStep(9001), new Dictionary<string, string>(), new StepTemplateCollectionImp(), new StepTemplateCollectionImp());
        int caret = -1, length = -1;
        dialog.Shown += delegate
        {
            RichTextBox code = TextStepTests.Field<RichTextBox>(dialog.CurrentEditControl, "tbCode");
            // Tabs are turned into spaces, which changes the length, yet the caret must still end
            // up at the very end.
            code.Text = "a\tb";
            code.Select(code.TextLength, 0);
            code.SelectedText = "\tc";
            caret = code.SelectionStart;
            length = code.TextLength;
            dialog.Close();
        };
        dialog.ShowDialog();
        dialog.Dispose();
        Assert.Equal(length, caret);
    }
}
