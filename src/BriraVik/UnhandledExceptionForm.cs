using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraVik
{
    /// <summary>
    /// Crash dialog: shows an exception's message and stack trace, with OK to close it.
    /// </summary>
    public class UnhandledExceptionForm : Form
    {
        private readonly Label messageLabel;
        private readonly TextBox detailsTextBox;
        private readonly Button okButton;

        /// <summary>
        /// exception must not be null; its Message and ToString() are read directly.
        /// </summary>
        public UnhandledExceptionForm(Exception exception)
        {
            messageLabel = new Label();
            detailsTextBox = new TextBox();
            okButton = new Button();
            SuspendLayout();

            messageLabel.Dock = DockStyle.Top;
            messageLabel.Height = 48;
            messageLabel.Padding = new Padding(8);
            messageLabel.Text = exception.Message;

            detailsTextBox.Dock = DockStyle.Fill;
            detailsTextBox.Multiline = true;
            detailsTextBox.ReadOnly = true;
            detailsTextBox.ScrollBars = ScrollBars.Both;
            detailsTextBox.WordWrap = false;
            detailsTextBox.Text = exception.ToString();

            okButton.Dock = DockStyle.Bottom;
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;

            Text = "Unexpected error";
            ClientSize = new Size(600, 360);
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = okButton;
            // The Fill box is added first so it is docked last and takes only the space the label
            // and button leave; adding it after them would put it under them.
            Controls.Add(detailsTextBox);
            Controls.Add(messageLabel);
            Controls.Add(okButton);
            ResumeLayout(false);
        }
    }
}
