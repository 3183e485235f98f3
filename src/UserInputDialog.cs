using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The window of the input steps: a prompt, one input control and OK / Cancel.
/// </summary>
internal class UserInputDialog : Form
{
    protected UserInputDialog(string title, string prompt, Control input)
    {
        Label promptLabel = new Label();
        Button okButton = new Button();
        Button cancelButton = new Button();

        promptLabel.Text = prompt;
        promptLabel.SetBounds(12, 12, 360, 21);
        input.SetBounds(12, 40, 360, 21);
        okButton.Text = "OK";
        okButton.DialogResult = DialogResult.OK;
        okButton.SetBounds(216, 72, 75, 23);
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(297, 72, 75, 23);

        Text = title;
        ClientSize = new Size(384, 107);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        TopMost = true;
        AcceptButton = okButton;
        CancelButton = cancelButton;
        Controls.AddRange(new Control[] { promptLabel, input, okButton, cancelButton });
    }

    /// <summary>
    /// Shows the window on the calling thread until it closes; false when the user cancels.
    /// </summary>
    internal static bool Ask(string title, string prompt, Control input)
    {
        using (UserInputDialog dialog = new UserInputDialog(title, prompt, input))
        {
            return dialog.ShowDialog() == DialogResult.OK;
        }
    }
}
