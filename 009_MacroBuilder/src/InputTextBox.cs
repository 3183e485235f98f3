using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A text box for step settings whose text may refer to the macro's variables: the text is typed,
/// and the button beside it lists the defined variables and inserts the chosen one as a reference
/// (@@name@@) where the caret stands.
/// </summary>
public class InputTextBox : UserControl
{
    private readonly TextBox textBox = new TextBox();
    private readonly Button variableButton = new Button();
    private readonly ContextMenuStrip variableMenu = new ContextMenuStrip();

    public InputTextBox()
    {
        textBox.Dock = DockStyle.Fill;
        variableButton.Text = "@";
        variableButton.Dock = DockStyle.Right;
        variableButton.Width = 26;
        variableButton.Click += delegate { variableMenu.Show(variableButton, new Point(0, variableButton.Height)); };
        Controls.Add(textBox);
        Controls.Add(variableButton);
        Height = textBox.PreferredHeight;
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

    /// <summary>
    /// File adds a button that picks a file (of the Filter's kinds, from InitialDirectory, one
    /// that exists when MustExist) and puts its path into the text.
    /// </summary>
    public enum BrowseMode { None, File }

    private BrowseMode mode;

    public BrowseMode Mode
    {
        get { return mode; }
        set
        {
            mode = value;
            if (mode == BrowseMode.File)
            {
                Button browseButton = new Button { Text = "...", Dock = DockStyle.Right, Width = 26 };
                browseButton.Click += delegate { BrowseFile(); };
                Controls.Add(browseButton);
            }
        }
    }

    public string Filter { get; set; } = "";

    public string InitialDirectory { get; set; } = "";

    public bool MustExist { get; set; }

    private void BrowseFile()
    {
        using (OpenFileDialog dialog = new OpenFileDialog { Filter = Filter, InitialDirectory = InitialDirectory, CheckFileExists = MustExist, FileName = Text })
        {
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Text = dialog.FileName;
            }
        }
    }
}
