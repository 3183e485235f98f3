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

    /// <summary>
    /// IsInMinimalLicenseSet false keeps this step out of the catalogue even though its factory
    /// lists it.
    /// </summary>
    public class GatedStep : WaitingStep
    {
        public override int UniqueId { get { return 99002; } }
        public override string Title { get { return "Gated"; } }
        public override bool IsInMinimalLicenseSet { get { return false; } }
    }

    class GatedFactory : IStepFactoryAssembly
    {
        public IStep CreateStep(int id) { return id == 99001 ? new WaitingStep() : id == 99002 ? new GatedStep() : null; }
        public LinkedList<IStepInfo> AvailableSteps() { return new LinkedList<IStepInfo>(new IStepInfo[] { new StepListEntry(99001, "Wait", "Test steps", null), new StepListEntry(99002, "Gated", "Test steps", null) }); }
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
        foreach (System.Windows.Forms.TreeNode node in ((System.Windows.Forms.TreeView)typeof(MainForm).GetField("stepCategoryTree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Nodes)
        {
            // Each category node's Tag holds the list of its steps.
            catalogue[node.Text] = ((List<IStepInfo>)node.Tag).ConvertAll(info => info.Title);
        }
        // Counts of the built-in steps; these change whenever a step is added to or removed from
        // those categories.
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
        // Moves the SetVariableStep (11001) above the AskForValueStep. The indents +1, +1, -1
        // leave it at 1, and one toggle disables it.
        form.MoveSelectedStep(-1);
        form.IndentSelectedStep(1);
        form.IndentSelectedStep(1);
        form.IndentSelectedStep(-1);
        form.ToggleSelectedStepEnabled();
        form.SelectStep(1);
        // Two toggles leave step 1 enabled, as the load check expects.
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
        Assert.IsType<SetVariableStep>(steps[0]);
        Assert.Equal(1, steps[0].Indent);
        Assert.False(steps[0].Enabled || steps[0].Breakpoint);
        Assert.IsType<AskForValueStep>(steps[1]);
        Assert.True(steps[1].Enabled && steps[1].Breakpoint);
        Assert.Equal(Color.Blue.ToArgb(), steps[1].TextColorInArgb);
        Assert.Equal("2", loaded.GetCloneOfVariables()["count"]);
        again.Close();
    }

    /// <summary>
    /// Saves the step as a template through the step dialog's menu item (applyForGlobal: for the session,
    /// applyForLocal: permanent), with the window's two template stores.
    /// </summary>
    static void SaveTemplate(MainForm form, IStep step, string menuItem)
    {
        // Local first, then global, in the order the dialog's constructor takes them.
        object[] stores = { Field(form, "localTemplates"), Field(form, "globalTemplates") };
        using (TemplateStepDialog dialog = new TemplateStepDialog(step, new Dictionary<string, string>(), (IStepTemplateStore)stores[0], (IStepTemplateStore)stores[1]))
        {
            ((System.Windows.Forms.ToolStripItem)Field(dialog, menuItem)).PerformClick();
        }
    }

    static object Field(object owner, string name)
    {
        return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    static string NewStepKey(MainForm form)
    {
        form.AddStep(11001);
        List<IStep> steps = form.SelectedMacro.GetCloneOfSteps();
        // The new step's Key shows which template made it; with no template it is empty.
        return ((SetVariableStep)steps[steps.Count - 1]).Key;
    }

    [Fact]
    public void PermanentTemplatesMakeNewStepsAfterARestartAndSessionTemplatesDoNot()
    {
        MainForm form = MacroTests.OpenWindow();
        MacroTests.NewFolder(form);
        form.CreateMacro("Templated");
        SaveTemplate(form, new SetVariableStep { Key = "forTheSession" }, "applyForGlobal");
        Assert.Equal("forTheSession", NewStepKey(form));
        // The session template is not written to disk, so after the restart only "kept" can apply.
        SaveTemplate(form, new SetVariableStep { Key = "kept" }, "applyForLocal");
        form.Close();

        MainForm again = MacroTests.OpenWindow();
        MacroTests.NewFolder(again);
        again.CreateMacro("Templated");
        Assert.Equal("kept", NewStepKey(again));
        ((IStepTemplateStore)Field(again, "localTemplates")).DeleteTemplate(new SetVariableStep().TemplateId);
        // With the template deleted, a new step has an empty Key again.
        Assert.Equal("", NewStepKey(again));
        again.Close();
    }
}
