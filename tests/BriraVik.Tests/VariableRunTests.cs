using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BriraVik.MacroBuilder;
using Xunit;

/// <summary>
/// The Variable steps run inside a macro run started from the window; the variables they leave
/// are read at a final breakpoint.
/// </summary>
public class VariableRunTests
{
    static VariableRunTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    private readonly VariableStepFactory factory = new VariableStepFactory();

    /// <summary>
    /// Each entry is "name=value". The window is closed even when the run throws.
    /// </summary>
    internal static Dictionary<string, string> RunSteps(string[] variables, params IStep[] steps)
    {
        MainForm form = MacroTests.OpenWindow();
        try
        {
            return RunTests.Run(RunTests.NewMacro(form, variables, steps.Concat(new IStep[] { RunTests.End() }).ToArray())).Seen;
        }
        finally
        {
            form.Close();
        }
    }

    /// <summary>
    /// Answers the next input window the run shows: fill gets its input control, then OK.
    /// </summary>
    private static void Answer(Action<Control> fill)
    {
        // Queued before the run starts, because RunSteps blocks until the run ends.
        ThreadPool.QueueUserWorkItem(delegate
        {
            Form dialog = null;
            RunTests.WaitFor(() => (dialog = Application.OpenForms.OfType<UserInputDialog>().FirstOrDefault()) != null && dialog.Visible);
            // The input control is Controls[1]. Setting DialogResult on the dialog's own thread
            // closes it.
            dialog.BeginInvoke(new Action(() => { fill(dialog.Controls[1]); dialog.DialogResult = DialogResult.OK; }));
        });
    }

    private IStep Arithmetic(int id, string variable, string amount, bool floating = false)
    {
        IArithmeticStep step = (IArithmeticStep)factory.CreateStep(id);
        step.Variable = variable;
        step.Amount = amount;
        step.UseFloatingPoint = floating;
        return (IStep)step;
    }

    /// <summary>
    /// With n = 7 and two = 2 the results are 9, 5 and 14. Integer division gives 3, and
    /// floating-point 3.5.
    /// </summary>
    [Theory]
    [InlineData(11006, false, "9")]
    [InlineData(11007, false, "5")]
    [InlineData(11008, false, "14")]
    [InlineData(11009, false, "3")]
    [InlineData(11009, true, "3.5")]
    public void ArithmeticStepsChangeTheVariableByTheEvaluatedAmount(int id, bool floating, string expected)
    {
        Assert.Equal(expected, RunSteps(new[] { "n=7", "two=2" }, Arithmetic(id, "n", "@@two@@", floating))["n"]);
    }

    [Fact]
    public void NonNumberFailsTheStepAndItsFailureActionRuns()
    {
        // Steps count from 1, so going to step 4 skips step 3 and lands on the final breakpoint,
        // leaving n at 7.
        IStep badAmount = Arithmetic(11006, "n", "abc");
        badAmount.FailureAction = FailureActionType.SetVariable;
        badAmount.OnFailureVariableName = "amountFailed";
        badAmount.OnFailureVariableValue = "yes";
        IStep badVariable = Arithmetic(11008, "word", "2");
        badVariable.FailureAction = FailureActionType.GoToStep;
        badVariable.OnFailureGoto = "4";
        Dictionary<string, string> seen = RunSteps(new[] { "n=7", "word=x", "amountFailed=no" },
            badAmount, badVariable, new SetVariableStep { Key = "n", Value = "skipped" });
        Assert.Equal("yes", seen["amountFailed"]);
        Assert.Equal("7", seen["n"]);
        Assert.Equal("x", seen["word"]);
    }

    [Fact]
    public void VariablesAreSavedToAndReadFromAFile()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
        // b becomes "1" + "3" = "13" before the save. Loading brings a back to 1 from the file.
        Dictionary<string, string> seen = RunSteps(new[] { "a=1", "b=2" },
            new SetVariableStep { Key = "b", Value = "@@a@@3" },
            new SaveVariablesStep { Text = path },
            new SetVariableStep { Key = "a", Value = "changed" },
            new LoadVariablesStep { Path = path });
        Assert.Contains("b=13", File.ReadAllLines(path));
        Assert.Equal("1", seen["a"]);
        Assert.Equal("13", seen["b"]);
        File.Delete(path);
    }

    [Fact]
    public void InputWindowsPutTheAnswerIntoTheVariable()
    {
        // The box starts with the current value, "old".
        Answer(input => input.Text += "new");
        Assert.Equal("oldnew", RunSteps(new[] { "name=old" }, new AskForValueStep { Name = "name", Description = "Name?", IsEnabled = true })["name"]);

        // With nothing changed, the current value GREEN comes back as the list's "green".
        Answer(input => { });
        Assert.Equal("green", RunSteps(new[] { "colour=GREEN" }, new AskForChoiceStep { Pattern = "colour", Source = "red\ngreen\nblue", Replacement = "Pick" })["colour"]);
    }
}
