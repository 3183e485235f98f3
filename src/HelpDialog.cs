using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows a help text under its title, with an OK button
/// </summary>
public class HelpDialog : Form
{
    public HelpDialog(string title, string text)
    {
        TextBox textBox = new TextBox();
        textBox.Dock = DockStyle.Fill;
        textBox.Multiline = true;
        textBox.ReadOnly = true;
        textBox.ScrollBars = ScrollBars.Vertical;
        textBox.Text = text;

        Button okButton = new Button();
        // Anchored bottom-right at x 294 with width 90, the button ends at 384 and keeps an
        // 8-pixel margin inside the 392-wide panel when the form is resized.
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(294, 7);
        okButton.Size = new Size(90, 30);
        okButton.Text = "OK";

        Panel buttonPanel = new Panel();
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.Size = new Size(392, 43);
        buttonPanel.Controls.Add(okButton);

        // The fill text box is added before the bottom panel, so the panel is docked first and the
        // text box takes the space left over.
        this.Controls.Add(textBox);
        this.Controls.Add(buttonPanel);
        this.AcceptButton = okButton;
        // OK is also the cancel button, so Escape closes the dialog with DialogResult.OK.
        this.CancelButton = okButton;
        this.ClientSize = new Size(392, 260);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = title;
    }
}
