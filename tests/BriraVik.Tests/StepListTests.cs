using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using BriraVik.MacroBuilder;
using Xunit;

public class StepListTests
{
    static StepListTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    public class GatedStep : WaitingStep
    {
        public override int UniqueId { get { return 99002; } }
        public override string Title { get { return "Gated"; } }
        public override bool IsInMinimalLicenseSet { get { return false; } }
    }

    class GatedFactory : IStepFactoryAssembly
    {
        public IStep CreateStep(int id) { return id == 99001 ? new WaitingStep() : id == 99002 ? new GatedStep() : null; }
        public LinkedList<IStepInfo> AvailableSteps() { return new LinkedList<IStepInfo>(new IStepInfo[] { new LaunchItem(99001, "Wait", "Test steps", null), new LaunchItem(99002, "Gated", "Test steps", null) }); }
        public LinkedList<IStepCategory> AvailableCategories() { return new LinkedList<IStepCategory>(new IStepCategory[] { new StepCategory("Test steps", null) }); }
    }

    [Fact]
    public void CatalogueListsTheStepsOfEveryFactoryButNotTheGatedOnes()
    {
        MainForm form = MacroTests.OpenWindow();
        ((IMacroEngine)form.Engine).StepFactory.AssemblyStepFactories.Add(new GatedFactory());
        form.FillStepCatalogue();
        // The catalogue's category tree, each node holding its listed steps.
        Dictionary<string, List<string>> catalogue = new Dictionary<string, List<string>>();
        foreach (System.Windows.Forms.TreeNode node in ((System.Windows.Forms.TreeView)typeof(MainForm).GetField("treeView2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Nodes)
        {
            catalogue[node.Text] = ((List<IStepInfo>)node.Tag).ConvertAll(info => info.Title);
        }
        Assert.Equal(9, catalogue["Variables"].Count);
        Assert.Equal(9, catalogue["Text"].Count);
        Assert.Equal(new[] { "Wait" }, catalogue["Test steps"]);
        form.Close();
    }

    [Fact]
    public void StepEditsAreKeptInTheSavedMacro()
    {
        MainForm form = MacroTests.OpenWindow();
        string folder = MacroTests.NewFolder(form);
        form.CreateMacro("Edited");
        form.AddStep(11002);
        form.AddStep(11001);
        form.MoveSelectedStep(-1);
        form.IndentSelectedStep(1);
        form.IndentSelectedStep(1);
        form.IndentSelectedStep(-1);
        form.ToggleSelectedStepEnabled();
        form.SelectStep(1);
        form.ToggleSelectedStepEnabled();
        form.ToggleSelectedStepEnabled();
        form.ToggleSelectedStepBreakpoint();
        form.SetSelectedStepColor(Color.Blue);
        form.SetVariable("count", "2");
        form.SaveSelectedMacro();
        form.Close();

        MainForm again = MacroTests.OpenWindow();
        IMacro loaded = ((IMacroEngine)again.Engine).GetMacroByPath(MacroTests.MacroFile(again, folder, "Edited"));
        List<IStep> steps = loaded.GetCloneOfSteps();
        Assert.IsType<KeyValueStep>(steps[0]);
        Assert.Equal(1, steps[0].Indent);
        Assert.False(steps[0].Enabled || steps[0].Breakpoint);
        Assert.IsType<FlagStep>(steps[1]);
        Assert.True(steps[1].Enabled && steps[1].Breakpoint);
        Assert.Equal(Color.Blue.ToArgb(), steps[1].TextColorInArgb);
        Assert.Equal("2", loaded.GetCloneOfVariables()["count"]);
        again.Close();
    }

    [Fact]
    public void ATemplateMakesTheNewStepsOfItsKindAfterARestart()
    {
        MainForm form = MacroTests.OpenWindow();
        IStepTemplateStore local = (IStepTemplateStore)typeof(MainForm).GetField("primaryPane", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        KeyValueStep template = new KeyValueStep { Key = "fromTemplate", Value = "7" };
        local.SetStepAsTemplate(template.TemplateId, template);
        form.Close();

        MainForm again = MacroTests.OpenWindow();
        MacroTests.NewFolder(again);
        again.CreateMacro("Templated");
        again.AddStep(11001);
        KeyValueStep step = Assert.IsType<KeyValueStep>(Assert.Single(again.SelectedMacro.GetCloneOfSteps()));
        Assert.Equal("fromTemplate", step.Key);
        Assert.Equal("7", step.Value);
        local = (IStepTemplateStore)typeof(MainForm).GetField("primaryPane", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(again);
        local.DeleteTemplate(template.TemplateId);
        again.Close();
    }
}
