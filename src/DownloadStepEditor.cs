using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Editor of the download step: the addresses (one a line), the folder, resume and the variable
/// for the saved file's path. At least one address and the folder are required.
/// </summary>
public class DownloadStepEditor : UserControl, IStepEditControl
{
    private readonly DownloadStep step;
    private readonly IContainer components = new Container();
    private readonly ErrorProvider errorProvider;
    private readonly TextBox urlsBox = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, WordWrap = false };
    private readonly InputTextBox folderBox = new InputTextBox();
    private readonly CheckBox resumeBox = new CheckBox();
    private readonly VariableComboBox variableBox = new VariableComboBox();

    public DownloadStepEditor(DownloadStep step, IVariableContainer args)
    {
        errorProvider = new ErrorProvider(components) { ContainerControl = this };
        TextSteps.Size(this, 6);
        TextSteps.Row(this, 0, new Label(), "Addresses (one a line):", urlsBox);
        // 3 * 28 - 5 = 79 pixels, enough to span rows 0 to 2. That is why the next row is 3.
        urlsBox.Height = 3 * 28 - 5;
        TextSteps.Row(this, 3, new Label(), "Into folder:", folderBox);
        TextSteps.Row(this, 4, resumeBox, "Resume a partly downloaded file", null, 150);
        resumeBox.Width = 260;
        TextSteps.Row(this, 5, new Label(), "File path into variable:", variableBox);
        Name = "DownloadStepEditor";

        this.step = step;
        UpdateContents();
        folderBox.InitWithArgs(args.DefinedVariables);
        variableBox.SetValues(args.DefinedVariables);
    }

    public UserControl UserControl
    {
        get { return this; }
    }

    public IStep Step
    {
        get { return step; }
    }

    public IStep GetStepTemplateClone()
    {
        // This copy takes the box values without validation; only ApplyChanges validates.
        DownloadStep clone = (DownloadStep)step.Clone();
        SaveToStep(clone);
        return clone;
    }

    public bool ValidateContents()
    {
        errorProvider.Clear();
        bool valid = true;
        // Trim makes a box holding only spaces or line breaks count as empty.
        if (urlsBox.Text.Trim().Length == 0)
        {
            errorProvider.SetError(urlsBox, "An address is required.");
            valid = false;
        }
        if (folderBox.Text.Trim().Length == 0)
        {
            errorProvider.SetError(folderBox, "The folder is required.");
            valid = false;
        }
        return valid;
    }

    public bool ApplyChanges()
    {
        // The step is written only when both checks pass. If they fail, the step keeps its old
        // values.
        bool valid = ValidateContents();
        if (valid)
        {
            SaveToStep(step);
        }
        return valid;
    }

    public void UpdateContents()
    {
        // Stored text may use either line ending. Converting CRLF to LF first and then LF to CRLF
        // turns any mix into CRLF. Without the first Replace, "a\r\nb" would become "a\r\r\nb".
        urlsBox.Text = step.Urls.Replace("\r\n", "\n").Replace("\n", "\r\n");
        folderBox.Text = step.Folder;
        resumeBox.Checked = step.Resume;
        variableBox.Text = step.Variable;
    }

    private void SaveToStep(DownloadStep target)
    {
        // Saved as typed, with the box's CRLF line breaks.
        target.Urls = urlsBox.Text;
        target.Folder = folderBox.Text;
        target.Resume = resumeBox.Checked;
        target.Variable = variableBox.Text;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
