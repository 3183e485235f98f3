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
}
