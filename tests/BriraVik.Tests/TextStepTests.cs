using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

public class TextStepTests
{
    static TextStepTests()
    {
        // As in Program.Main: the missing icon resources answer empty, so the step icons are null.
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    /// <summary>
    /// The smallest container an editor accepts.
    /// </summary>
    private class Variables : IVariableContainer
    {
        public Dictionary<string, string> DefinedVariables { get; set; }
    }

    private readonly TextStepFactory factory = new TextStepFactory();

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelled field fails here with a
    /// NullReferenceException.
    /// </summary>
    internal static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Only fields marked SaveInApply are varied and compared.
    /// </summary>
    private static IEnumerable<FieldInfo> Settings(IStep step)
    {
        return step.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(SaveInApplyAttribute), false));
    }

    internal static IStepEditControl Editor(IStep step)
    {
        // One variable, "total", so the result box has an item to pick.
        return step.CreateStepEditControl(new Variables { DefinedVariables = new Dictionary<string, string> { { "total", "0" } } });
    }

    [Fact]
    public void FactoryListsTheNineStepsInTheTextCategory()
    {
        Assert.Equal("Text", factory.AvailableCategories().Single().Category);
        Assert.Equal(new[] { 10001, 10002, 10003, 10004, 10005, 10006, 10101, 10102, 10103 }, factory.AvailableSteps().Select(info => info.UniqueId));
        // The three listed ids give modes 1, 0 and 2 in that order.
        Assert.Equal(new[] { 1, 0, 2 }, new[] { 10101, 10102, 10103 }.Select(id => ((ChangeTextStep)factory.CreateStep(id)).Mode));
        Assert.Equal(ChangeTextStep.ModeNames[1], factory.AvailableSteps().First(info => info.UniqueId == 10101).Title);
        // Each listed mode keeps its own step template.
        Assert.NotEqual(factory.CreateStep(10101).TemplateId, factory.CreateStep(10103).TemplateId);
        // An id the factory does not list gives null.
        Assert.Null(factory.CreateStep(10007));
    }

    [Theory]
    [InlineData(10001)]
    [InlineData(10002)]
    [InlineData(10003)]
    [InlineData(10004)]
    [InlineData(10005)]
    [InlineData(10006)]
    public void EveryKindKeepsItsSettingsThroughSaveLoadAndClone(int id)
    {
        IStep step = factory.CreateStep(id);
        foreach (FieldInfo setting in Settings(step))
        {
            // Every setting moves off its default. Strings carry "<", ">" and spaces to pass
            // through XML unchanged, bools are flipped, and any other setting gets the int 2.
            object value = setting.FieldType == typeof(string) ? "a <b> " + setting.Name : setting.FieldType == typeof(bool) ? !(bool)setting.GetValue(step) : (object)2;
            setting.SetValue(step, value);
        }
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("Step");
        doc.AppendChild(root);
        step.Save(root);
        IStep loaded = factory.CreateStep(id);
        loaded.Load(root);

        // At least 3 settings, so the comparison below cannot pass on an empty list.
        Assert.True(Settings(step).Count() >= 3);
        foreach (IStep copy in new[] { loaded, step.Clone() })
        {
            Assert.Equal(Settings(step).Select(s => s.GetValue(step)), Settings(copy).Select(s => s.GetValue(copy)));
        }
    }

    [Theory]
    [InlineData(10001)]
    [InlineData(10002)]
    [InlineData(10003)]
    [InlineData(10004)]
    [InlineData(10005)]
    [InlineData(10006)]
    public void EditorRefusesAnEmptySourceWithItsErrorMarkAndWritesAValidStep(int id)
    {
        IStep step = factory.CreateStep(id);
        IStepEditControl editor = Editor(step);
        foreach (FieldInfo field in editor.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
        {
            // Only input boxes and DropDown combos take free text, so those are the ones filled.
            if (field.GetValue(editor) is InputTextBox || field.GetValue(editor) is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown)
            {
                ((Control)field.GetValue(editor)).Text = "x";
            }
        }
        Assert.Contains("total", (string)Field<ComboBox>(editor, "resultVarBox").Items[0]);
        Assert.True(editor.ValidateContents());

        InputTextBox source = Field<InputTextBox>(editor, "sourceBox");
        source.Text = "";
        Assert.False(editor.ApplyChanges());
        Assert.NotEqual("", Field<ErrorProvider>(editor, "errorProvider").GetError(source));
        // A refused apply leaves the step's Source untouched, still empty from the factory.
        Assert.Equal("", (string)step.GetType().GetProperty("Source").GetValue(step));

        source.Text = "y";
        Assert.True(editor.ApplyChanges());
        // A good apply clears the error mark as well as writing the source.
        Assert.Equal("", Field<ErrorProvider>(editor, "errorProvider").GetError(source));
        Assert.Equal("y", (string)step.GetType().GetProperty("Source").GetValue(step));
    }

    [Fact]
    public void CheckBoxesAndTheNumberFormatTypeEnableAndRequireTheirInputs()
    {
        IStepEditControl check = Editor(new CheckValueStep { Source = "1", StoreResult = false });
        InputTextBox format = Field<InputTextBox>(check, "formatBox");
        Assert.False(format.Enabled);
        Assert.True(check.ValidateContents());
        // Index 3 is the type that needs a number format. It enables the box and makes it
        // required.
        Field<ComboBox>(check, "typeBox").SelectedIndex = 3;
        Assert.True(format.Enabled);
        Assert.False(check.ValidateContents());
        Assert.NotEqual("", Field<ErrorProvider>(check, "errorProvider").GetError(format));

        IStepEditControl replace = Editor(new RegexReplaceStep { Source = "a", Expression = "b", ResultVariable = "total" });
        CheckBox useExtra = Field<CheckBox>(replace, "useExtraBox");
        useExtra.Checked = true;
        Assert.True(Field<InputTextBox>(replace, "extraBox").Enabled);
        // A blank extra counts as missing. The mark goes on the check box.
        Field<InputTextBox>(replace, "extraBox").Text = " ";
        Assert.False(replace.ValidateContents());
        Assert.NotEqual("", Field<ErrorProvider>(replace, "errorProvider").GetError(useExtra));

        // With StoreResult false the result box is disabled. Checking storeSecond then requires a
        // variable in secondVarBox.
        IStepEditControl match = Editor(new RegexMatchStep { Source = "a", Expression = "b", StoreResult = false });
        Assert.False(Field<ComboBox>(match, "resultVarBox").Enabled);
        Field<CheckBox>(match, "storeSecondBox").Checked = true;
        Assert.True(Field<InputTextBox>(match, "secondKeyBox").Enabled);
        Assert.False(match.ValidateContents());
        Assert.NotEqual("", Field<ErrorProvider>(match, "errorProvider").GetError(Field<ComboBox>(match, "secondVarBox")));
    }

    [Fact]
    public void VariableButtonInsertsAReferenceToTheChosenVariable()
    {
        InputTextBox box = new InputTextBox { Text = "a  b" };
        box.InitWithArgs(new Dictionary<string, string> { { "x", "1" }, { "total", "2" } });
        TextBox text = Field<TextBox>(box, "textBox");
        // The caret sits between the two spaces, so "a " + "@@total@@" + " b" gives "a @@total@@
        // b".
        text.Select(2, 0);
        ToolStripItemCollection items = Field<ContextMenuStrip>(box, "variableMenu").Items;
        Assert.Equal(new[] { "x", "total" }, items.Cast<ToolStripItem>().Select(item => item.Text));
        items[1].PerformClick();
        Assert.Equal("a @@total@@ b", box.Text);
    }
}
