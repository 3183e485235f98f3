using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The Text steps, made by their factory, run in a macro run started from the window; the
/// variables they leave are read at a final breakpoint.
/// </summary>
public class TextRunTests
{
    /// <summary>
    /// Registered before any step or window is made in this class, so resource lookups that find
    /// nothing are answered by MissingResources.Resolve.
    /// </summary>
    static TextRunTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    private readonly TextStepFactory factory = new TextStepFactory();

    private T Make<T>(int id, Action<T> setUp) where T : IStep
    {
        T step = (T)factory.CreateStep(id);
        setUp(step);
        return step;
    }

    private static Dictionary<string, string> Run(params IStep[] steps)
    {
        // Every run starts with text = "a1 B22 c333" and r, f and s empty. RunSteps adds the final
        // breakpoint where the variables are read.
        return VariableRunTests.RunSteps(new[] { "text=a1 B22 c333", "r=", "f=", "s=" }, steps);
    }

    [Fact]
    public void MatchStoresTheCountAMatchAndAGroupFollowingItsFlags()
    {
        // Without FirstFlag only "a1" and "c333" would match, because [a-z] does not take "B". The
        // count 3 shows the flag ignores case. Match 2 is "B22". SecondValue "@@r@@" is read after
        // r is stored, so it picks match 3, and group 2 of that match gives "333".
        Dictionary<string, string> seen = Run(Make<RegexMatchStep>(10001, s =>
        {
            s.Source = "@@text@@";
            s.Expression = "([a-z])(\\d+)";
            s.ResultVariable = "r";
            s.StoreFirst = true;
            s.FirstValue = "2";
            s.FirstVariable = "f";
            s.StoreSecond = true;
            s.SecondKey = "2";
            s.SecondValue = "@@r@@";
            s.SecondVariable = "s";
            s.FirstFlag = true;
        }));
        Assert.Equal("3", seen["r"]);
        Assert.Equal("B22", seen["f"]);
        Assert.Equal("333", seen["s"]);
    }

    [Fact]
    public void RegularExpressionReplacesAtMostExtraMatches()
    {
        // Extra 2 stops after two replacements: "1" becomes "<1>" and "22" becomes "<22>", while
        // "333" is left as it was.
        Assert.Equal("a<1> B<22> c333", Run(Make<RegexReplaceStep>(10002, s =>
        {
            s.Source = "@@text@@";
            s.Expression = "\\d+";
            s.Optional = "<$0>";
            s.UseExtra = true;
            s.Extra = "2";
            s.ResultVariable = "r";
        }))["r"]);
    }

    [Fact]
    public void TextIsReplacedAsPlainTextIgnoringCaseOrAsWholeWords()
    {
        // The first step matches case-sensitively, including inside "concat", and inserts "$1"
        // literally rather than as a group reference. The second, with both flags, matches "CAT"
        // in any case but only as a whole word, so "concat" is kept.
        Dictionary<string, string> seen = Run(
            Make<ReplaceTextStep>(10003, s => { s.Source = "cat Cat concat $"; s.Target = "cat"; s.Optional = "$1"; s.ResultVariable = "r"; }),
            Make<ReplaceTextStep>(10003, s => { s.Source = "cat Cat concat"; s.Target = "CAT"; s.Optional = "dog"; s.ResultVariable = "f"; s.FirstFlag = true; s.SecondFlag = true; }));
        Assert.Equal("$1 Cat con$1 $", seen["r"]);
        Assert.Equal("dog dog concat", seen["f"]);
    }

    /// <summary>
    /// The result variable is picked from the editor's list, as a user does.
    /// </summary>
    [Fact]
    public void ListedModesChangeTheTextIntoAVariablePickedInTheEditor()
    {
        // Mode 1 lowercases. Its result variable is set through the editor instead of the
        // property.
        ChangeTextStep lower = (ChangeTextStep)factory.CreateStep(10101);
        IStepEditControl editor = TextStepTests.Editor(lower);
        ComboBox resultVarBox = TextStepTests.Field<ComboBox>(editor, "resultVarBox");
        // Item 0 lists the one defined variable "total". Swapping the name keeps the item's own
        // format while aiming at r.
        resultVarBox.Text = ((string)resultVarBox.Items[0]).Replace("total", "r");
        TextStepTests.Field<InputTextBox>(editor, "sourceBox").Text = "@@text@@";
        Assert.True(editor.ApplyChanges());

        // 10102 uppercases and 10103 trims, so " x y " becomes "x y" with the inner space kept.
        Dictionary<string, string> seen = Run(lower,
            Make<ChangeTextStep>(10102, s => { s.Source = "@@text@@"; s.ResultVariable = "f"; }),
            Make<ChangeTextStep>(10103, s => { s.Source = " x y "; s.ResultVariable = "s"; }));
        Assert.Equal("a1 b22 c333", seen["r"]);
        Assert.Equal("A1 B22 C333", seen["f"]);
        Assert.Equal("x y", seen["s"]);
    }

    [Fact]
    public void ValueIsReadAsItsTypeAndAValueNotOfItFailsTheStep()
    {
        // " 042 " read as type 1 comes back as "42", and f is "True".
        Dictionary<string, string> seen = Run(
            Make<CheckValueStep>(10005, s => { s.Source = " 042 "; s.Type = 1; s.ResultVariable = "r"; s.StoreFirst = true; s.FirstValue = "42"; s.FirstVariable = "f"; }),
            Make<CheckValueStep>(10005, s => { s.Source = "true"; s.Type = 3; s.NumberFormat = "Yes;;No"; s.IsBoolString = true; s.ResultVariable = "s"; }),
            Make<CheckValueStep>(10005, s =>
            {
                // "4x" is not of type 2, so the step fails and its failure action sets text. s
                // keeps "Yes" from the step before.
                s.Source = "4x";
                s.Type = 2;
                s.ResultVariable = "s";
                s.FailureAction = FailureActionType.SetVariable;
                s.OnFailureVariableName = "text";
                s.OnFailureVariableValue = "failed";
            }));
        Assert.Equal("42", seen["r"]);
        Assert.Equal("True", seen["f"]);
        Assert.Equal("Yes", seen["s"]);
        Assert.Equal("failed", seen["text"]);
    }

    [Fact]
    public void SplitCountsTheItemsAndStoresOne()
    {
        // Both flags give 3 items: the empty one between the two commas is dropped and " b" is
        // trimmed to item 2, "b". Without a separator the second text counts 3, the last being
        // empty after the final newline.
        Dictionary<string, string> seen = Run(
            Make<SplitTextStep>(10006, s => { s.Source = "a, b,,c"; s.Optional = ","; s.FirstFlag = true; s.SecondFlag = true; s.ResultVariable = "r"; s.StoreFirst = true; s.FirstValue = "2"; s.FirstVariable = "f"; }),
            Make<SplitTextStep>(10006, s => { s.Source = "one\r\ntwo\n"; s.ResultVariable = "s"; }));
        Assert.Equal("3", seen["r"]);
        Assert.Equal("b", seen["f"]);
        Assert.Equal("3", seen["s"]);
    }
}
