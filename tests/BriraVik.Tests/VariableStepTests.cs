using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

public class VariableStepTests
{
    static VariableStepTests()
    {
        // As in Program.Main: the missing icon resources answer empty, so the step icons are null.
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    /// <summary>
    /// The editor fills its variable box from the keys of DefinedVariables, so this dictionary
    /// decides the items checked below.
    /// </summary>
    private class Variables : IVariableContainer
    {
        public Dictionary<string, string> DefinedVariables { get; set; }
    }

    private readonly VariableStepFactory factory = new VariableStepFactory();

    /// <summary>
    /// Saves the set-up step, loads it into a new step of the same id and checks the loaded step
    /// and a clone.
    /// </summary>
    private void CheckKept<T>(int id, Action<T> setUp, Action<T> check) where T : IStep
    {
        T step = (T)factory.CreateStep(id);
        setUp(step);
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("Step");
        doc.AppendChild(root);
        step.Save(root);

        T loaded = (T)factory.CreateStep(id);
        loaded.Load(root);
        check(loaded);
        check((T)step.Clone());
    }

    [Fact]
    public void FactoryListsTheNineStepsInOneCategory()
    {
        Assert.Single(factory.AvailableCategories());
        Assert.Equal(9, factory.AvailableSteps().Count);
        // 11010 is the first id past the listed steps, so the factory answers null for it.
        Assert.Null(factory.CreateStep(11010));
    }

    [Theory]
    [InlineData(11006)]
    [InlineData(11007)]
    [InlineData(11008)]
    [InlineData(11009)]
    public void ArithmeticStepsKeepTheirSettings(int id)
    {
        CheckKept<IStep>(id,
            s => { IArithmeticStep v = (IArithmeticStep)s; v.Variable = "count"; v.Amount = "2.5"; v.UseFloatingPoint = true; },
            s => { IArithmeticStep v = (IArithmeticStep)s; Assert.Equal("count", v.Variable); Assert.Equal("2.5", v.Amount); Assert.True(v.UseFloatingPoint); });
    }

    [Fact]
    public void SetSaveAndLoadVariablesStepsKeepTheirSettings()
    {
        // The value holds markup characters, so Save has to escape it in the XML and Load has to
        // restore it unchanged.
        CheckKept<SetVariableStep>(11001, s => { s.Key = "name"; s.Value = "a <b>"; },
            s => { Assert.Equal("name", s.Key); Assert.Equal("a <b>", s.Value); });
        CheckKept<SaveVariablesStep>(11004, s => s.Text = "saved.txt", s => Assert.Equal("saved.txt", s.Text));
        CheckKept<LoadVariablesStep>(11005, s => s.Path = "vars.txt", s => Assert.Equal("vars.txt", s.Path));
    }

    [Fact]
    public void AskForValueAndChoiceStepsKeepTheirSettings()
    {
        CheckKept<AskForValueStep>(11002, s => { s.Name = "name"; s.Description = "Your name?"; s.IsEnabled = true; s.IsVisible = false; s.IsOptional = false; },
            s => { Assert.Equal("name", s.Name); Assert.Equal("Your name?", s.Description); Assert.True(s.IsEnabled); Assert.False(s.IsVisible); Assert.False(s.IsOptional); });
        CheckKept<AskForChoiceStep>(11003, s => { s.Pattern = "colour"; s.Source = "red\ngreen"; s.Replacement = "Pick one"; s.IsCaseSensitive = true; s.IsMultiline = false; s.IsTrimmed = true; },
            s => { Assert.Equal("colour", s.Pattern); Assert.Equal("red\ngreen", s.Source); Assert.Equal("Pick one", s.Replacement); Assert.True(s.IsCaseSensitive); Assert.False(s.IsMultiline); Assert.True(s.IsTrimmed); });
    }

    [Fact]
    public void EditorRefusesAnEmptyVariableName()
    {
        SetVariableStep step = (SetVariableStep)factory.CreateStep(11001);
        Variables args = new Variables { DefinedVariables = new Dictionary<string, string> { { "total", "0" } } };
        IStepEditControl editor = step.CreateStepEditControl(args);
        // These private field names are read by reflection, so renaming them in VariableStepEditor
        // breaks this test.
        ComboBox variableBox = (ComboBox)typeof(VariableStepEditor).GetField("variableBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
        ErrorProvider errors = (ErrorProvider)typeof(VariableStepEditor).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);

        Assert.Equal(new object[] { "total" }, variableBox.Items.Cast<object>().ToArray());
        // A name of only spaces counts as empty and must be refused.
        variableBox.Text = "  ";
        Assert.False(editor.ValidateContents());
        Assert.False(editor.ApplyChanges());
        Assert.NotEqual("", errors.GetError(variableBox));

        variableBox.Text = "total";
        // The template clone reflects the box at once, while the step itself stays unchanged until
        // ApplyChanges succeeds.
        Assert.Equal("total", ((SetVariableStep)editor.GetStepTemplateClone()).Key);
        Assert.Equal("", step.Key);
        Assert.True(editor.ApplyChanges());
        Assert.Equal("", errors.GetError(variableBox));
        Assert.Equal("total", step.Key);
    }
}
