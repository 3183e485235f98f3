using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The code box of the script editor: a rich text box that shows the coloured code. IsDirty is
/// cleared while the editor replaces the text with its coloured form, so that change is not
/// coloured again.
/// </summary>
public class ScriptTextBox : RichTextBox
{
    public ScriptTextBox(IContainer container)
    {
        container.Add(this);
    }

    public bool IsDirty { get; set; }
}
