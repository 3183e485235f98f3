using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BriraVik;
using Xunit;

public class StepDialogTests
{
    // As Program.Main does: the missing icons load as blank.
    static StepDialogTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    public class NoteStep : MacroStep
    {
        [SaveInApply]
        public string Note = "";

        /// <summary>
        /// Matches NoteFactory's id; the test finds the template by the key "77".
        /// </summary>
        public override int UniqueId { get { return 77; } }
        public override string Title { get { return "Note"; } }
        public override string QuickHelpText { get { return "Keeps a note."; } }
        public override string Summary { get { return Note; } }
        public override Icon Icon { get { return null; } }
        public override IStepEditControl CreateStepEditControl(IVariableContainer args) { return new NoteEditor(this); }
        /// <summary>
        /// These tests never run the step.
        /// </summary>
        public override StepResult Execute(IExecutionContext executionContext) { throw new NotSupportedException(); }

        public override void SaveFieldsWithoutSaveAttribute(XmlElement root)
        {
            XmlElement note = root.OwnerDocument.CreateElement("Note");
            note.InnerText = Note;
            root.AppendChild(note);
        }

        public override void LoadFieldWithoutSaveAttr(XmlElement element)
        {
            // Takes the text of any element it is given; the save above writes only a "Note"
            // element.
            Note = element.InnerText;
        }
    }

    public class NoteEditor : UserControl, IStepEditControl
    {
        public readonly TextBox Box = new TextBox();
        private readonly NoteStep step;

        public NoteEditor(NoteStep step)
        {
            this.step = step;
            Size = new Size(300, 60);
            Controls.Add(Box);
        }

        public UserControl UserControl { get { return this; } }
        public IStep Step { get { return step; } }
        /// <summary>
        /// An empty box is invalid, which the Cancel test relies on.
        /// </summary>
        public bool ValidateContents() { return Box.Text.Length > 0; }
        public void UpdateContents() { Box.Text = step.Note; }
        /// <summary>
        /// Only the clone takes the box text; the step itself is left unchanged.
        /// </summary>
        public IStep GetStepTemplateClone() { NoteStep clone = (NoteStep)step.Clone(); clone.Note = Box.Text; return clone; }

        public bool ApplyChanges()
        {
            step.Note = Box.Text;
            return true;
        }
    }

    class NoteFactory : IStepFactoryAssembly
    {
        /// <summary>
        /// null for every other id.
        /// </summary>
        public IStep CreateStep(int id) { return id == 77 ? new NoteStep() : null; }
        public LinkedList<IStepInfo> AvailableSteps() { throw new NotSupportedException(); }
        public LinkedList<IStepCategory> AvailableCategories() { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Only StepFactory is used by template loading here; every other member throws, so any other
    /// use fails the test.
    /// </summary>
    class Engine : IMacroEngine
    {
        public StepFactoryRegistry Factory = new StepFactoryRegistry();
        public IMainThread MainAppThread { get { throw new NotSupportedException(); } }
        public IStepFactory StepFactory { get { return Factory; } }
        public IMacro GetMacroByPath(string macroPath) { throw new NotSupportedException(); }
        public bool MacroExists(IMacroRepository rep, string folder, string name) { throw new NotSupportedException(); }
        public void ExecuteMacro(IMacroUri macroUri) { throw new NotSupportedException(); }
        public void ExecuteMacro(IMacroUri macroUri, IKeyboardState args) { throw new NotSupportedException(); }
        public void UpdateMacroTriggers(IMacro macroObject, IMacroUri previousMacroUri) { throw new NotSupportedException(); }
        public void StopAllRunningMacros() { throw new NotSupportedException(); }
        public void AbortAllRunningMacros() { throw new NotSupportedException(); }
        public void SuspendAllRunningMacros() { throw new NotSupportedException(); }
        public void ResumeAllPausedMacros() { throw new NotSupportedException(); }
    }

    [Fact]
    public void TemplatesAreKeptOnDiskAndMakeNewSteps()
    {
        NoteStep template = new NoteStep { Note = "from the template", FailureAction = FailureActionType.SetVariable, OnFailureVariableName = "err" };
        StepTemplateCollectionImp saved = new StepTemplateCollectionImp();
        saved.SetStepAsTemplate(template.TemplateId, template);
        string file = Path.GetTempFileName();
        saved.SaveToFile(file);

        Engine engine = new Engine();
        engine.Factory.AssemblyStepFactories.Add(new NoteFactory());
        StepTemplateCollectionImp loaded = new StepTemplateCollectionImp();
        // The engine's factory recreates the saved step from its id.
        loaded.LoadFromFile(file, engine);
        File.Delete(file);

        Assert.True(loaded.ContainsTemplate("77"));
        NoteStep step = (NoteStep)loaded.CreateStepFromTemplate("77");
        Assert.Equal("from the template", step.Note);
        Assert.Equal(FailureActionType.SetVariable, step.FailureAction);
        Assert.Equal("err", step.OnFailureVariableName);
        // Each call makes a new step rather than handing out one shared instance.
        Assert.NotSame(step, loaded.CreateStepFromTemplate("77"));
    }

    static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    [Fact]
    public void OkIsRefusedWhileTheEditorIsInvalidAndHelpKeepsTheDialogOpen()
    {
        IStep step = new VariableStepFactory().CreateStep(11006);
        ((IArithmeticStep)step).Variable = "x";
        TemplateStepDialog dialog = new TemplateStepDialog(step, new Dictionary<string, string> { { "x", "1" } }, new StepTemplateCollectionImp(), new StepTemplateCollectionImp());
        int closed = 0;
        bool refused = false, keptByHelp = false;
        dialog.FormClosed += delegate { closed++; };
        dialog.Shown += delegate
        {
            ComboBox variable = Field<ComboBox>(dialog.CurrentEditControl, "variableBox");
            // An empty variable name must make OK refuse to close and set an error on the box.
            variable.Text = "";
            IButtonControl ok = dialog.AcceptButton;
            ok.PerformClick();
            refused = closed == 0 && Field<ErrorProvider>(dialog.CurrentEditControl, "errorProvider").GetError(variable).Length > 0;

            variable.Text = "x";
            Field<TextBox>(dialog.CurrentEditControl, "valueBox").Text = "5";
            FailureActionEditor failure = All(dialog).OfType<FailureActionEditor>().Single();
            // Assumes the combo lists the failure actions in enum order.
            Field<ComboBox>(failure, "_ddlFailureAction").SelectedIndex = (int)FailureActionType.GoToStep;
            Field<ComboBox>(failure, "_ctlGoStepName").Text = "Next";
            // The help click may not return while the help box is open. closeHelp is queued before
            // the click and requeues itself until the box exists, then closes it.
            Action closeHelp = null;
            closeHelp = () =>
            {
                HelpDialog help = Application.OpenForms.OfType<HelpDialog>().FirstOrDefault();
                if (help == null) dialog.BeginInvoke(closeHelp); else help.Close();
            };
            dialog.BeginInvoke(closeHelp);
            Field<Button>(dialog, "helpButton").PerformClick();
            keptByHelp = closed == 0;
            ok.PerformClick();
        };

        Assert.Equal(DialogResult.OK, dialog.ShowDialog());
        Assert.True(refused);
        Assert.True(keptByHelp);
        Assert.Equal("5", ((IArithmeticStep)step).Amount);
        Assert.Equal(FailureActionType.GoToStep, step.FailureAction);
        Assert.Equal("Next", step.OnFailureGoto);
        dialog.Dispose();
    }

    [Fact]
    public void CancelClosesAnInvalidDialogAndLeavesTheStep()
    {
        NoteStep step = new NoteStep();
        TemplateStepDialog dialog = new TemplateStepDialog(step, new Dictionary<string, string>(), new StepTemplateCollectionImp(), new StepTemplateCollectionImp());
        // Cancel is clicked while the empty note still makes the editor invalid.
        dialog.Shown += delegate { ((IButtonControl)dialog.CancelButton).PerformClick(); };

        Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
        // Cancel applies nothing to the step.
        Assert.Equal("", step.Note);
        dialog.Dispose();
    }
}
