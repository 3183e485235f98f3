using System.ComponentModel;
using System.Windows.Forms;

public partial class InputDialog : Form
{
	//Form remplace la méthode Dispose pour nettoyer la liste des composants.
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
	//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
	//Ne la modifiez pas en utilisant l'éditeur de code.
    private void InitializeComponent()
    {
        components = new Container();
        DirectoryTextBox = new InputTextBox();
        DirectoryLabel = new Label();
        FormErrorProvider = new ErrorProvider(components);
        ValidateButton = new Button();
        CancelDialogButton = new Button();
        dialogTip = new ToolTip(components);
        ((ISupportInitialize)FormErrorProvider).BeginInit();
        SuspendLayout();
        //
        //DirectoryTextBox
        //
        DirectoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        DirectoryTextBox.AutoScroll = true;
        DirectoryTextBox.AutoScrollMinSize = new System.Drawing.Size(0, 22);
        DirectoryTextBox.Mode = InputTextBoxMode.Folder;
        DirectoryTextBox.ButtonToolTip = ResourceStrings.BrowseFolderTooltip;
        DirectoryTextBox.Filter = "";
        DirectoryTextBox.ButtonVisible = true;
        DirectoryTextBox.Location = new System.Drawing.Point(18, 36);
        DirectoryTextBox.Margin = new Padding(2);
        DirectoryTextBox.ReadOnly = false;
        DirectoryTextBox.Name = "DirectoryTextBox";
        DirectoryTextBox.Size = new System.Drawing.Size(429, 29);
        DirectoryTextBox.TabIndex = 1;
        //
        //DirectoryLabel
        //
        DirectoryLabel.AutoSize = true;
        DirectoryLabel.Location = new System.Drawing.Point(18, 12);
        DirectoryLabel.Name = "DirectoryLabel";
        DirectoryLabel.Size = new System.Drawing.Size(52, 17);
        DirectoryLabel.TabIndex = 0;
        DirectoryLabel.Text = ResourceStrings.FolderLabel;
        //
        //FormErrorProvider
        //
        FormErrorProvider.ContainerControl = this;
        //
        //ValidateButton
        //
        ValidateButton.Anchor = AnchorStyles.Top;
        ValidateButton.Location = new System.Drawing.Point(77, 78);
        ValidateButton.Margin = new Padding(3, 2, 3, 2);
        ValidateButton.Name = "ValidateButton";
        ValidateButton.Size = new System.Drawing.Size(138, 31);
        ValidateButton.TabIndex = 3;
        ValidateButton.Text = ResourceStrings.ValidateButtonCaption;
        ValidateButton.UseVisualStyleBackColor = true;
        ValidateButton.Click += new System.EventHandler(ButtonValidateClick);
        //
        //CancelDialogButton
        //
        CancelDialogButton.Anchor = AnchorStyles.Top;
        CancelDialogButton.DialogResult = DialogResult.Cancel;
        CancelDialogButton.Location = new System.Drawing.Point(250, 78);
        CancelDialogButton.Margin = new Padding(3, 2, 3, 2);
        CancelDialogButton.Name = "CancelButton";
        CancelDialogButton.Size = new System.Drawing.Size(138, 31);
        CancelDialogButton.TabIndex = 4;
        CancelDialogButton.Text = ResourceStrings.CancelButtonCaption;
        CancelDialogButton.UseVisualStyleBackColor = true;
        CancelDialogButton.Click += new System.EventHandler(ButtonCancelClick);
        //
        //InputDialog
        //
        AcceptButton = ValidateButton;
        AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = CancelDialogButton;
        ClientSize = new System.Drawing.Size(465, 118);
        Controls.Add(CancelDialogButton);
        Controls.Add(ValidateButton);
        Controls.Add(DirectoryTextBox);
        Controls.Add(DirectoryLabel);
        Margin = new Padding(3, 2, 3, 2);
        Name = "FileCacheDirectoryChooserForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = ResourceStrings.FolderDialogCaption;
        ((ISupportInitialize)FormErrorProvider).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

	private IContainer components;
	private InputTextBox DirectoryTextBox;
	private Label DirectoryLabel;
	private ErrorProvider FormErrorProvider;
	private Button CancelDialogButton;
	private Button ValidateButton;
	private ToolTip dialogTip;
}
