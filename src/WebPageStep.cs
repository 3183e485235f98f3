using System.Drawing;
using BriraVik.Step.Internet;

/// <summary>
/// Internet step 15002, opening a web page: it opens a new browser, or with Attach the open one
/// whose page has the title WindowTitle, goes to Url (both evaluated), waits up to Timeout
/// seconds for the page to be ready and puts its HTML into Variable (when given). The browser is
/// kept in the run's IEInstances, which the run's end disposes. Value1 to Value10 and
/// SelectedOptionValue keep the element picked on the page in the editor. Its settings are saved
/// as the Text steps' are.
/// </summary>
public class WebPageStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.GetURLStepIcon();

    [field: SaveInApply] public string Url { get; set; } = "";
    [field: SaveInApply] public bool Attach { get; set; }
    [field: SaveInApply] public string WindowTitle { get; set; } = "";
    [field: SaveInApply] public int Timeout { get; set; } = 30;
    [field: SaveInApply] public string Variable { get; set; } = "";
    [field: SaveInApply] public string Value1 { get; set; } = "";
    [field: SaveInApply] public string Value2 { get; set; } = "";
    [field: SaveInApply] public string Value3 { get; set; } = "";
    [field: SaveInApply] public string Value4 { get; set; } = "";
    [field: SaveInApply] public string Value5 { get; set; } = "";
    [field: SaveInApply] public string Value6 { get; set; } = "";
    [field: SaveInApply] public string Value7 { get; set; } = "";
    [field: SaveInApply] public string Value8 { get; set; } = "";
    [field: SaveInApply] public string Value9 { get; set; } = "";
    [field: SaveInApply] public string Value10 { get; set; } = "";
    [field: SaveInApply] public string SelectedOptionValue { get; set; } = "";

    /// <summary>
    /// Value1 to Value10, then SelectedOptionValue.
    /// </summary>
    internal string[] PickedValues
    {
        get { return new[] { Value1, Value2, Value3, Value4, Value5, Value6, Value7, Value8, Value9, Value10, SelectedOptionValue }; }
        set
        {
            Value1 = value[0];
            Value2 = value[1];
            Value3 = value[2];
            Value4 = value[3];
            Value5 = value[4];
            Value6 = value[5];
            Value7 = value[6];
            Value8 = value[7];
            Value9 = value[8];
            Value10 = value[9];
            SelectedOptionValue = value[10];
        }
    }

    public override int UniqueId
    {
        get { return 15002; }
    }

    public override string Title
    {
        get { return "Open a web page"; }
    }

    public override string Summary
    {
        get { return Attach ? string.Format("Open {0} in the browser {1}", Url, WindowTitle) : string.Format("Open {0}", Url); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Opens the web page in a new browser, or in the open browser showing a page with the given title, and waits until the page is ready (at most the given seconds). The page's HTML can be stored in a variable. An element of the page can be picked and kept with the step."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new WebPageStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            // A new browser is made directly (compatibility mode off), not started as its own process.
            BrowserController browser = Attach ? new BrowserController(executionContext.Evaluate(WindowTitle)) : new BrowserController(false);
            executionContext.IEInstances[browser.HWND.ToString()] = browser;
            browser.Navigate(executionContext.Evaluate(Url));
            browser.WaitUntilReadyWithTimeout(executionContext, Timeout * 1000);
            if (Variable.Trim().Length > 0 && !executionContext.IsStopExecutionPending)
            {
                executionContext.SetVariable(Variable, browser.DocumentHtml);
            }
        });
    }
}
