using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BriraVik.MacroBuilder;
using Xunit;

/// <summary>
/// The window and control steps, run in macros against a window of the test's own. They
/// run alone: the foreground window is the topmost one the program has open.
/// </summary>
[CollectionDefinition("Windows", DisableParallelization = true)]
[Collection("Windows")]
public class WindowStepTests
{
    static WindowStepTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    private readonly WindowStepFactory catalog = new WindowStepFactory();

    /// <summary>
    /// The title is unique per test instance, so a search by title can only find this test's
    /// window.
    /// </summary>
    private readonly string title = "Target " + Guid.NewGuid().ToString("N");

    private T Make<T>(int id, Action<T> setUp) where T : IStep
    {
        T step = (T)catalog.CreateStep(id);
        setUp(step);
        return step;
    }

    /// <summary>
    /// A window with a text box, a button that counts its clicks into its own text, and a check box.
    /// </summary>
    private Form Target()
    {
        // ForegroundWindowPropertiesStep reads these bounds back as x 200, y 150, width 400 and
        // height 300.
        Form window = new Form { Text = title, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(200, 150, 400, 300) };
        Button button = new Button { Text = "Go", Bounds = new Rectangle(10, 10, 80, 30) };
        button.Click += delegate { button.Text += "!"; };
        // Only a real mouse press sets Tag, for example "Left 1" for a single left click. A click
        // raised any other way only adds "!".
        button.MouseDown += delegate(object sender, MouseEventArgs e) { button.Tag = e.Button + " " + e.Clicks; };
        window.Controls.Add(button);
        // The assertions index Controls in this order: 0 is the button, 1 the text box and 2 the
        // check box.
        window.Controls.Add(new TextBox { Text = "abc", Bounds = new Rectangle(10, 50, 120, 23) });
        window.Controls.Add(new CheckBox { Text = "Tick", Bounds = new Rectangle(10, 90, 120, 23) });
        window.Show();
        return window;
    }

    private Form target;

    /// <summary>
    /// Runs the steps in a new macro of the main window, with the test's window opened above it
    /// (when asked for) and active, while the test thread handles the windows' messages; gives
    /// the variables the last step's breakpoint sees.
    /// </summary>
    private Dictionary<string, string> Run(bool openTarget, string[] variables, params IStep[] steps)
    {
        MainForm form = MacroTests.OpenWindow();
        // The window is kept between runs of one test until it is disposed, so a window hidden in
        // one run can be shown again in the next.
        if (openTarget && (target == null || target.IsDisposed))
        {
            target = Target();
            target.Activate();
        }
        MacroObject macro = RunTests.NewMacro(form, variables, steps.Concat(new IStep[] { RunTests.End() }).ToArray());
        TestDebugger debugger = new TestDebugger();
        macro.Execute(debugger);
        // The macro acts on windows owned by this thread, so the messages must be pumped here
        // until the End step is reached.
        Assert.True(RunTests.Pump(() => debugger.Ended.WaitOne(0)));
        form.Close();
        return debugger.Seen;
    }

    /// <summary>
    /// A failing step then sets failed=yes instead of stopping the macro, so later steps still run
    /// and the result can be checked.
    /// </summary>
    private static T Failing<T>(T step) where T : IStep
    {
        step.FailureAction = FailureActionType.SetVariable;
        step.OnFailureVariableName = "failed";
        step.OnFailureVariableValue = "yes";
        return step;
    }

    [Fact]
    public void CatalogueListsBothCategoriesAndPresetsEachListedOperation()
    {
        Assert.Equal(2, catalog.AvailableCategories().Count);
        Assert.Equal(29, catalog.AvailableSteps().Count);
        Assert.All(catalog.AvailableSteps(), info => Assert.NotNull(catalog.CreateStep(info.UniqueId)));
        // Ids 12101 to 12108 preset operations 0 to 7 in order.
        Assert.Equal(Enumerable.Range(0, 8), Enumerable.Range(12101, 8).Select(id => ((WindowActionStep)catalog.CreateStep(id)).Operation));
        // The control ids do not follow the operation numbers. 12201 to 12211 give 0 to 10, 12212
        // to 12220 give 16 to 24, and 12221 to 12225 give 11 to 15.
        Assert.Equal(Enumerable.Range(0, 11).Concat(Enumerable.Range(16, 9)).Concat(Enumerable.Range(11, 5)),
            Enumerable.Range(12201, 25).Select(id => ((WindowControlStep)catalog.CreateStep(id)).Operation));
        Assert.Equal(new[] { 12001, 12002, 12003, 12004, 12005, 12007 }, new[] { 12001, 12002, 12003, 12004, 12005, 12007 }.Select(id => catalog.CreateStep(id).UniqueId));
        Assert.All(new[] { 12000, 12006, 12109, 12200, 12226 }, id => Assert.Null(catalog.CreateStep(id)));
        // Each listed action keeps its own template.
        Assert.NotEqual(catalog.CreateStep(12103).TemplateId, catalog.CreateStep(12104).TemplateId);

        MainForm form = MacroTests.OpenWindow();
        form.FillStepCatalogue();
        TreeNodeCollection categories = ((TreeView)typeof(MainForm).GetField("stepCategoryTree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Nodes;
        foreach (IStepCategory category in catalog.AvailableCategories())
        {
            Assert.Equal(catalog.AvailableSteps().Count(info => info.Category == category.Category),
                ((List<IStepInfo>)categories.Cast<TreeNode>().Single(node => node.Text == category.Category).Tag).Count);
        }
        form.Close();
    }

    [Fact]
    public void WindowActionsResizeMoveHideShowAndCloseTheWindowFoundByTitle()
    {
        // Substring(10) drops "Target " and the first three hex digits, so the title only matches
        // if "*" stands in for those digits.
        Func<int, string, string, IStep> action = (id, value, secondValue) => Make<WindowActionStep>(id, s => { s.UseTitle = true; s.WindowTitle = "Target *" + title.Substring(10); s.Value = value; s.SecondValue = secondValue; });
        // The window is resized to 320 by 240, then moved to 30,40, then hidden. The expected
        // bounds are the result of both the resize and the move.
        Run(true, new string[0], action(12108, "320", "240"), action(12107, "30", "40"), action(12105, "", ""));
        Assert.Equal(new Rectangle(30, 40, 320, 240), target.Bounds);
        Assert.False(target.Visible);
        Run(true, new string[0], action(12101, "", ""));
        Assert.True(target.Visible);
        Run(true, new string[0], action(12102, "", ""));
        Assert.True(target.IsDisposed);
    }

    [Fact]
    public void WaitForAWindowStoresItsTitleOrFailsWhenTheTimeRunsOut()
    {
        // This timer ticks only while Run pumps messages, so the window appears about 300 ms into
        // the wait step.
        Timer later = new Timer { Interval = 300 };
        later.Tick += delegate { later.Stop(); target = Target(); };
        later.Start();
        Dictionary<string, string> seen = Run(false, new[] { "found=", "failed=" },
            Make<WaitForWindowStep>(12002, s => { s.UseTitle = true; s.WindowTitle = title; s.Value = "5"; s.UseVariable = true; s.Variable = "found"; }),
            Failing(Make<WaitForWindowStep>(12002, s => { s.UseClass = true; s.WindowClass = "NoSuchClass"; s.Value = "0"; })));
        Assert.Equal(title, seen["found"]);
        Assert.Equal("yes", seen["failed"]);
        target.Close();
    }

    [Fact]
    public void IsAWindowOpenStoresTrueOrFalse()
    {
        Dictionary<string, string> seen = Run(true, new[] { "open=", "missing=" },
            Make<IsWindowOpenStep>(12007, s => { s.UseTitle = true; s.WindowTitle = title; s.UseClass = true; s.WindowClass = "Form"; s.Variable = "open"; }),
            Make<IsWindowOpenStep>(12007, s => { s.UseTitle = true; s.WindowTitle = title; s.UseClass = true; s.WindowClass = "MainForm"; s.Variable = "missing"; }));
        Assert.Equal("True", seen["open"]);
        Assert.Equal("False", seen["missing"]);
        target.Close();
    }

    [Fact]
    public void ForegroundWindowPropertiesGoToTheTickedVariables()
    {
        Dictionary<string, string> seen = Run(true, new[] { "t=", "c=", "w=", "h=", "x=", "y=", "pid=" },
            Make<ForegroundWindowPropertiesStep>(12005, s =>
            {
                // Each flag is paired with the variable name set after it. The assertion below
                // fixes which property each pair receives.
                s.IsEnabled = true; s.Description = "t"; s.OptionBEnabled = true; s.OptionBText = "c"; s.IsDirty = true; s.Caption = "pid";
                s.IsRequired = true; s.Hint = "w"; s.IsOptional = true; s.Group = "h"; s.IsReadOnly = true; s.Footer = "x"; s.IsVisible = true; s.Prefix = "y";
            }));
        Assert.Equal(new[] { title, "Form", "400", "300", "200", "150", "" + System.Diagnostics.Process.GetCurrentProcess().Id },
            new[] { "t", "c", "w", "h", "x", "y", "pid" }.Select(name => seen[name]));
        target.Close();
    }

    [Fact]
    public void ControlOperationsActOnTheControlFoundByTextAndClass()
    {
        Func<int, string, string, string, IStep> on = (id, text, controlClass, value) => Make<WindowControlStep>(id, s =>
        {
            s.UseTitle = true; s.WindowTitle = title; s.UseControlText = text != null; s.ControlText = text ?? ""; s.UseControlClass = controlClass != null;
            s.ControlClass = controlClass ?? ""; s.Value = value; s.SecondValue = "7"; s.UseVariable = true; s.Variable = "read";
        });
        Dictionary<string, string> seen = Run(true, new[] { "read=", "failed=" },
            on(12202, null, "TextBox", "typed"), on(12203, "Go", null, ""), on(12204, "Tick", "CheckBox", ""), on(12212, "G?!", "Button", ""),
            on(12210, "typed", null, "5"), on(12221, "Tick", null, ""), Failing(on(12201, "Nothing", null, "")));
        Assert.Equal("typed", target.Controls[1].Text);
        Assert.Equal("Go!!", target.Controls[0].Text);
        // Two "!" come from two clicks, but only one of them was a real left mouse press.
        Assert.Equal("Left 1", target.Controls[0].Tag);
        Assert.True(((CheckBox)target.Controls[2]).Checked);
        Assert.Equal(new Point(5, 7), target.Controls[1].Location);
        Assert.Equal("Tick", seen["read"]);
        Assert.Equal("yes", seen["failed"]);
        target.Close();
    }

    [Fact]
    public void ControlPropertiesStepReadsTheControlAndItsWindowIntoTheTickedVariables()
    {
        Dictionary<string, string> seen = Run(true, new[] { "left=", "top=", "width=", "ww=", "text=", "centre=" },
            Make<ControlPropertiesStep>(12003, s =>
            {
                s.Option2Flag = true; s.Option2Text = title; s.IsOptional = true; s.Caption = "CheckBox";
                s.IsPinned = true; s.FirstValue = "left"; s.IsSealed = true; s.SecondValue = "top"; s.ThirdValueEnabled = true; s.ThirdValue = "width";
                s.EleventhValueEnabled = true; s.EleventhValue = "ww"; s.ThirteenthValueEnabled = true; s.ThirteenthValue = "text";
                s.SixteenthValueEnabled = true; s.SixteenthValue = "centre";
            }));
        // The check box centre is 10 + 120/2 = 70 and 90 + 23/2 = 101 in integer division,
        // converted to screen coordinates.
        Point centre = target.PointToScreen(new Point(70, 101));
        Assert.Equal(new[] { "10", "90", "120", "400", "Tick", centre.X + "," + centre.Y }, new[] { "left", "top", "width", "ww", "text", "centre" }.Select(name => seen[name]));
        target.Close();
    }

    [Fact]
    public void ControlStepSummaryPutsOneSeparatorBeforeEachCriterionThatIsSet()
    {
        Func<ControlPropertiesStep, string, string, string> gap = (step, from, to) =>
        {
            string summary = step.Summary;
            // This returns the summary text between the two markers.
            int start = summary.IndexOf(from) + from.Length;
            return summary.Substring(start, summary.IndexOf(to) - start);
        };
        ControlPropertiesStep all = new ControlPropertiesStep { IsVisible = true, Group = "#1#", IsOptional = true, Caption = "#2#", IsReadOnly = true, Hint = "#3#", IsExpanded = true, Footer = "#4#", IsCollapsible = true, Prefix = "#5#" };
        ControlPropertiesStep some = new ControlPropertiesStep { IsVisible = true, Group = "#1#", IsReadOnly = true, Hint = "#3#", IsCollapsible = true, Prefix = "#5#" };
        // When criteria 2 and 4 are unset, the text between their neighbours must equal a single
        // separator, not two.
        Assert.Equal(gap(all, "#2#", "#3#"), gap(some, "#1#", "#3#"));
        Assert.Equal(gap(all, "#4#", "#5#"), gap(some, "#3#", "#5#"));
    }

    [Theory]
    [InlineData(12001)]
    [InlineData(12002)]
    [InlineData(12003)]
    [InlineData(12004)]
    [InlineData(12005)]
    [InlineData(12007)]
    public void EveryStepKeepsItsSettingsThroughItsEditorSaveLoadAndClone(int id)
    {
        IStep step = catalog.CreateStep(id);
        List<FieldInfo> settings = step.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(SaveInApplyAttribute), false)).ToList();
        foreach (FieldInfo setting in settings)
        {
            // Each string starts with "<" and ends with the field name, so escaping is exercised
            // and every setting gets a distinct value.
            setting.SetValue(step, setting.FieldType == typeof(string) ? "a <b> " + setting.Name : setting.FieldType == typeof(bool) ? (object)true : 1);
        }
        object[] values = settings.Select(s => s.GetValue(step)).ToArray();
        // The editor loads the step and applies it back, so every setting must survive that round
        // trip unchanged.
        Assert.True(TextStepTests.Editor(step).ApplyChanges());

        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("Step");
        doc.AppendChild(root);
        step.Save(root);
        IStep loaded = catalog.CreateStep(id);
        loaded.Load(root);
        // If SaveInApplyAttribute were dropped from the fields, the list would be empty and the
        // loop below would pass without checking anything.
        Assert.True(settings.Count >= 9);
        foreach (IStep copy in new[] { step, loaded, step.Clone() })
        {
            Assert.Equal(values, settings.Select(s => s.GetValue(copy)));
        }
    }

    [Fact]
    public void EditorsRefuseATickedEmptyBoxAndShowWhereItIs()
    {
        IStepEditControl editor = TextStepTests.Editor(new ForegroundWindowPropertiesStep { IsLocked = true, Version = "v" });
        Assert.Equal("v", TextStepTests.Field<ComboBox>(editor, "messageTxt").Text);
        TextStepTests.Field<CheckBox>(editor, "toCheckBox").Checked = true;
        Assert.False(editor.ApplyChanges());
        Assert.NotEqual("", TextStepTests.Field<ErrorProvider>(editor, "errorProvider").GetError(TextStepTests.Field<ComboBox>(editor, "toTxt")));

        ControlPropertiesStep configurable = new ControlPropertiesStep { IsExpanded = true };
        IStepEditControl pages = TextStepTests.Editor(configurable);
        TabControl tabs = TextStepTests.Field<TabControl>(pages, "tabControl1");
        // The editor refuses the change and selects the tab holding the first empty ticked box:
        // tab 0 first, then tab 2 once the first page is filled.
        Assert.False(pages.ApplyChanges());
        Assert.Equal(0, tabs.SelectedIndex);
        TextStepTests.Field<WindowSelectorControl>(pages, "myFromWindowControl").Footer = "2";
        TextStepTests.Field<CheckBox>(pages, "checkBoxWaitTimeout").Checked = true;
        Assert.False(pages.ApplyChanges());
        Assert.Equal(2, tabs.SelectedIndex);
        // A refused apply leaves the step's settings untouched.
        Assert.False(configurable.IsPinned || configurable.ThirteenthValueEnabled || configurable.FourteenthValueEnabled);

        WindowControlStep control = new WindowControlStep { UseVariable = true, Operation = 11 };
        IStepEditControl window = TextStepTests.Editor(control);
        // A ticked variable option with an empty variable name is refused.
        Assert.False(window.ApplyChanges());
        Assert.NotEqual("", TextStepTests.Field<ErrorProvider>(window, "errorProvider").GetError(TextStepTests.Field<ComboBox>(window, "variableBox")));
        TextStepTests.Field<ComboBox>(window, "operationBox").SelectedIndex = 9;
        // Operation 9 is still refused until both of its values are filled in.
        Assert.False(window.ApplyChanges());
        TextStepTests.Field<InputTextBox>(window, "valueBox").Text = "1";
        TextStepTests.Field<InputTextBox>(window, "secondValueBox").Text = "2";
        Assert.True(window.ApplyChanges());
        Assert.Equal(9, control.Operation);
    }
}
