using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// What an InputTextBox's browse button picks: nothing (no button), a file or a folder.
/// </summary>
public enum InputTextBoxMode
{
    Text,
    OpenFile,
    Browse = OpenFile,
    Folder
}

/// <summary>
/// A text box for step settings whose text may refer to the macro's variables: the text is typed,
/// and the button beside it lists the defined variables and inserts the chosen one as a reference
/// (@@name@@) where the caret stands. In a browse mode a second button picks a file or a folder
/// for the text.
/// </summary>
public class InputTextBox : UserControl
{
    private readonly TextBox textBox = new TextBox();
    private readonly Button variableButton = new Button();
    private readonly ContextMenuStrip variableMenu = new ContextMenuStrip();
    private readonly Button browseButton = new Button();
    private readonly ToolTip toolTip = new ToolTip();
    private InputTextBoxMode mode;

    public InputTextBox()
    {
        textBox.Dock = DockStyle.Fill;
        variableButton.Text = "@";
        variableButton.Dock = DockStyle.Right;
        variableButton.Width = 26;
        variableButton.Click += delegate { variableMenu.Show(variableButton, new Point(0, variableButton.Height)); };
        browseButton.Text = "...";
        browseButton.Dock = DockStyle.Right;
        browseButton.Width = 26;
        browseButton.Visible = false;
        browseButton.Click += delegate { Browse(); };
        Controls.Add(textBox);
        Controls.Add(browseButton);
        Controls.Add(variableButton);
        Height = textBox.PreferredHeight;
    }

    /// <summary>
    /// In a browse mode the browse button shows.
    /// </summary>
    public InputTextBoxMode Mode
    {
        get { return mode; }
        set { mode = value; browseButton.Visible = value != InputTextBoxMode.Text; }
    }

    public bool BrowseEnabled
    {
        get { return browseButton.Enabled; }
        set { browseButton.Enabled = value; }
    }

    public bool ButtonVisible
    {
        get { return browseButton.Visible; }
        set { browseButton.Visible = value; }
    }

    public string ButtonToolTip
    {
        get { return toolTip.GetToolTip(browseButton); }
        set { toolTip.SetToolTip(browseButton, value); }
    }

    public bool ReadOnly
    {
        get { return textBox.ReadOnly; }
        set { textBox.ReadOnly = value; }
    }

    /// <summary>
    /// The file dialog's filter, title and first folder, and whether it picks several files
    /// (their paths are then joined with ";").
    /// </summary>
    public string Filter { get; set; }

    public string Caption { get; set; }

    public string InitialDirectory { get; set; }

    public bool MultiSelect { get; set; }

    /// <summary>
    /// Whether the picked file must exist.
    /// </summary>
    public bool MustExist { get; set; }

    private void Browse()
    {
        if (mode == InputTextBoxMode.Folder)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Caption;
                dialog.SelectedPath = Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Text = dialog.SelectedPath;
                }
            }
            return;
        }
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = Filter;
            dialog.Title = Caption;
            dialog.InitialDirectory = InitialDirectory;
            dialog.Multiselect = MultiSelect;
            dialog.CheckFileExists = MustExist;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Text = string.Join(";", dialog.FileNames);
            }
        }
    }

    /// <summary>
    /// The typed text, references included.
    /// </summary>
    public override string Text
    {
        get { return textBox.Text; }
        set { textBox.Text = value; }
    }

    /// <summary>
    /// Offers the names of the given variables for insertion.
    /// </summary>
    public void InitWithArgs(Dictionary<string, string> variables)
    {
        Variables = variables;
        variableMenu.Items.Clear();
        foreach (string name in variables.Keys)
        {
            variableMenu.Items.Add(name, null, delegate { InsertVariable(name); });
        }
    }

    /// <summary>
    /// Replaces the selected text (or inserts at the caret) with a reference to the variable.
    /// </summary>
    public void InsertVariable(string name)
    {
        textBox.SelectedText = "@@" + name + "@@";
        textBox.Focus();
    }

    /// <summary>
    /// The variables offered through InitWithArgs.
    /// </summary>
    public Dictionary<string, string> Variables { get; private set; } = new Dictionary<string, string>();

    /// <summary>
    /// The inner text box, for its selection.
    /// </summary>
    public TextBox TextBox
    {
        get { return textBox; }
    }

    /// <summary>
    /// Whether the button that inserts a variable reference is shown.
    /// </summary>
    public bool EnableVariables
    {
        get { return variableButton.Enabled; }
        set { variableButton.Enabled = variableButton.Visible = value; }
    }
}
