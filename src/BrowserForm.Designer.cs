using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

partial class BrowserForm : Form
{
    private HtmlElementEventHandler mouseDownHandler;
    private HtmlElementEventHandler mouseMoveHandler;
    private HtmlElement selectedElement;
    private HtmlElement highlightedElement;
    private IContainer components;
    private GroupBox groupBox;
    private Button cancelButton;
    private Button okButton;
    private WebBrowser webBrowser;
    private Button refreshButton;
    private DialogBanner dialogBanner;
    private ListView listView;
    private ColumnHeader nameColumnHeader;
    private ColumnHeader valueColumnHeader;
    private ImageList imageList;
    private Button stopButton;
    private ToolTip toolTip;
    private Panel addressPanel;
    private Panel urlPanel;
    private Label urlLabel;
    private TextBox urlTextBox;
    private Panel progressPanel;
    private Label progressLabel;
    private ProgressBar progressBar;
    private Button forwardButton;
    private Button backButton;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
        this.groupBox = new GroupBox();
        this.listView = new ListView();
        this.nameColumnHeader = new ColumnHeader();
        this.valueColumnHeader = new ColumnHeader();
        this.imageList = new ImageList(components);
        this.cancelButton = new Button();
        this.okButton = new Button();
        this.webBrowser = new WebBrowser();
        this.refreshButton = new Button();
        this.dialogBanner = new DialogBanner();
        this.stopButton = new Button();
        this.toolTip = new ToolTip(components);
        this.forwardButton = new Button();
        this.backButton = new Button();
        this.addressPanel = new Panel();
        this.urlPanel = new Panel();
        this.urlLabel = new Label();
        this.urlTextBox = new TextBox();
        this.progressPanel = new Panel();
        this.progressLabel = new Label();
        this.progressBar = new ProgressBar();
        this.groupBox.SuspendLayout();
        this.addressPanel.SuspendLayout();
        this.urlPanel.SuspendLayout();
        this.progressPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox
        // 
        this.groupBox.Controls.Add(this.listView);
        this.groupBox.Controls.Add(this.cancelButton);
        this.groupBox.Controls.Add(this.okButton);
        this.groupBox.Dock = DockStyle.Bottom;
        this.groupBox.Location = new Point(0, 337);
        this.groupBox.Margin = new Padding(3, 2, 3, 2);
        this.groupBox.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒛ");
        this.groupBox.Padding = new Padding(3, 2, 3, 2);
        this.groupBox.Size = new Size(784, 178);
        this.groupBox.TabIndex = 6;
        this.groupBox.TabStop = false;
        this.groupBox.Text = StringDecoder.Decode("ᒬᓕᓒᓌᓔᓎᓍᒉᓠᓎᓋᒉᓙᓊᓐᓎᒉᓘᓋᓓᓎᓌᓝᒐᓜᒉᓙᓛᓘᓙᓎᓛᓝᓒᓎᓜ");
        // 
        // listView
        // 
        this.listView.Anchor = (AnchorStyles)(AnchorStyles.Bottom | ((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right));
        this.listView.Columns.AddRange(new ColumnHeader[] {
            this.nameColumnHeader,
            this.valueColumnHeader});
        this.listView.HeaderStyle = ColumnHeaderStyle.None;
        this.listView.Location = new Point(5, 20);
        this.listView.Margin = new Padding(3, 2, 3, 2);
        this.listView.Name = StringDecoder.Decode("ᓜᓞᓖᓖᓊᓛᓢᒵᓒᓜᓝᒿᓒᓎᓠ");
        this.listView.Size = new Size(773, 116);
        this.listView.SmallImageList = this.imageList;
        this.listView.TabIndex = 0;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = View.Details;
        this.listView.SizeChanged += new EventHandler(this.ListView_SizeChanged);
        // 
        // nameColumnHeader
        // 
        this.nameColumnHeader.Width = 180;
        // 
        // valueColumnHeader
        // 
        this.valueColumnHeader.Width = 500;
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject(StringDecoder.Decode("ᓒᓖᓊᓐᓎᒵᓒᓜᓝᒚᒗᒲᓖᓊᓐᓎᒼᓝᓛᓎᓊᓖ"))));
        this.imageList.TransparentColor = Color.Transparent;
        // The image stream is a missing resource: blank placeholders stand in for its four images.
        while (this.imageList.Images.Count < 4) this.imageList.Images.Add(new Bitmap(16, 16));
        this.imageList.Images.SetKeyName(0, StringDecoder.Decode("ᓀᓎᓋᓈᒱᒽᒶᒵᒗᓒᓌᓘ"));
        this.imageList.Images.SetKeyName(1, StringDecoder.Decode("ᒵᓒᓗᓔᒗᓒᓌᓘ"));
        this.imageList.Images.SetKeyName(2, StringDecoder.Decode("ᒸᓞᓝᓕᓒᓗᓎᒗᓒᓌᓘ"));
        this.imageList.Images.SetKeyName(3, StringDecoder.Decode("ᒭᓘᓌᒖᒱᒽᒶᒵᒗᓒᓌᓘ"));
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(420, 144);
        this.cancelButton.Margin = new Padding(3, 2, 3, 2);
        this.cancelButton.Name = StringDecoder.Decode("ᓌᓊᓗᓌᓎᓕᒫᓞᓝᓝᓘᓗ");
        this.cancelButton.Size = new Size(167, 30);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = StringDecoder.Decode("ᒬᓊᓗᓌᓎᓕ");
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(611, 144);
        this.okButton.Margin = new Padding(3, 2, 3, 2);
        this.okButton.Name = StringDecoder.Decode("ᓘᓔᒫᓞᓝᓝᓘᓗ");
        this.okButton.Size = new Size(167, 30);
        this.okButton.TabIndex = 2;
        this.okButton.Text = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉᒽᓑᓒᓜᒉᒮᓕᓎᓖᓎᓗᓝ");
        this.okButton.UseVisualStyleBackColor = true;
        // 
        // webBrowser
        // 
        this.webBrowser.Anchor = (AnchorStyles)(AnchorStyles.Bottom | ((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right));
        this.webBrowser.IsWebBrowserContextMenuEnabled = false;
        this.webBrowser.Location = new Point(5, 131);
        this.webBrowser.Margin = new Padding(3, 2, 3, 2);
        this.webBrowser.MinimumSize = new Size(18, 16);
        this.webBrowser.Name = StringDecoder.Decode("ᓠᓎᓋᒫᓛᓘᓠᓜᓎᓛᒚ");
        this.webBrowser.Size = new Size(772, 195);
        this.webBrowser.TabIndex = 5;
        this.webBrowser.ProgressChanged += new WebBrowserProgressChangedEventHandler(this.WebBrowser_ProgressChanged);
        this.webBrowser.Navigating += new WebBrowserNavigatingEventHandler(this.WebBrowser_Navigating);
        this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
        this.webBrowser.Navigated += new WebBrowserNavigatedEventHandler(this.WebBrowser_Navigated);
        // 
        // refreshButton
        // 
        this.refreshButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓛᓎᓏᓛᓎᓜᓑᒫᓞᓝᓝᓘᓗᒗᒲᓖᓊᓐᓎ"))));
        this.refreshButton.Location = new Point(708, 96);
        this.refreshButton.Margin = new Padding(3, 2, 3, 2);
        this.refreshButton.Name = StringDecoder.Decode("ᓛᓎᓏᓛᓎᓜᓑᒫᓞᓝᓝᓘᓗ");
        this.refreshButton.Size = new Size(32, 30);
        this.refreshButton.TabIndex = 3;
        this.toolTip.SetToolTip(this.refreshButton, StringDecoder.Decode("ᒻᓎᓏᓛᓎᓜᓑ"));
        this.refreshButton.UseVisualStyleBackColor = true;
        this.refreshButton.Click += new EventHandler(this.RefreshButton_Click);
        // 
        // dialogBanner
        // 
        this.dialogBanner.BackColor = Color.White;
        this.dialogBanner.SetDescription(StringDecoder.Decode("ᒽᓘᒉᓜᓎᓕᓎᓌᓝᒉᓊᒉᓠᓎᓋᒉᓙᓊᓐᓎᒉᓎᓕᓎᓖᓎᓗᓝᒕᒉᓏᓒᓛᓜᓝᒉᓛᓒᓐᓑᓝᒉᓌᓕᓒᓌᓔᒉᓘᓗᒉᓒᓝᒉᓊᓗᓍᒉᓝᓑᓎᓗᒉᓌᓕᓒᓌᓔᒉᓘᓗᒉᓝᓑᓎᒉᒐᒼᓎᓕᓎᓌᓝᒉᒽᓑᓒᓜᒉᒮᓕᓎᓖᓎᓗᓝᒐᒉᓋᓞᓝᓝᓘᓗᒗ"));
        this.dialogBanner.Dock = DockStyle.Top;
        this.dialogBanner.SetImage(((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒹᓊᓗᓎᓕᒗᒲᓖᓊᓐᓎ")))));
        this.dialogBanner.Location = new Point(0, 0);
        this.dialogBanner.Margin = new Padding(3, 2, 3, 2);
        this.dialogBanner.Name = StringDecoder.Decode("ᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒹᓊᓗᓎᓕ");
        this.dialogBanner.Size = new Size(784, 74);
        this.dialogBanner.TabIndex = 5;
        this.dialogBanner.TabStop = false;
        this.dialogBanner.SetTitle(StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉᓊᒉᓀᓎᓋᒉᒹᓊᓐᓎᒉᒮᓕᓎᓖᓎᓗᓝ"));
        // 
        // stopButton
        // 
        this.stopButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        this.stopButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓜᓝᓘᓙᒫᓞᓝᓝᓘᓗᒗᒲᓖᓊᓐᓎ"))));
        this.stopButton.Location = new Point(746, 96);
        this.stopButton.Margin = new Padding(3, 2, 3, 2);
        this.stopButton.Name = StringDecoder.Decode("ᓜᓝᓘᓙᒫᓞᓝᓝᓘᓗ");
        this.stopButton.Size = new Size(32, 30);
        this.stopButton.TabIndex = 4;
        this.toolTip.SetToolTip(this.stopButton, StringDecoder.Decode("ᒼᓝᓘᓙ"));
        this.stopButton.UseVisualStyleBackColor = true;
        this.stopButton.Click += new EventHandler(this.StopButton_Click);
        // 
        // forwardButton
        // 
        this.forwardButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        this.forwardButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓏᓘᓛᓠᓊᓛᓍᒫᓞᓝᓝᓘᓗᒗᒲᓖᓊᓐᓎ"))));
        this.forwardButton.Location = new Point(669, 96);
        this.forwardButton.Margin = new Padding(3, 2, 3, 2);
        this.forwardButton.Name = StringDecoder.Decode("ᓏᓘᓛᓠᓊᓛᓍᒫᓞᓝᓝᓘᓗ");
        this.forwardButton.Size = new Size(32, 30);
        this.forwardButton.TabIndex = 2;
        this.toolTip.SetToolTip(this.forwardButton, StringDecoder.Decode("ᒯᓘᓛᓠᓊᓛᓍ"));
        this.forwardButton.UseVisualStyleBackColor = true;
        this.forwardButton.Click += new EventHandler(this.ForwardButton_Click);
        // 
        // backButton
        // 
        this.backButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        this.backButton.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓋᓊᓌᓔᒫᓞᓝᓝᓘᓗᒗᒲᓖᓊᓐᓎ"))));
        this.backButton.Location = new Point(631, 96);
        this.backButton.Margin = new Padding(3, 2, 3, 2);
        this.backButton.Name = StringDecoder.Decode("ᓋᓊᓌᓔᒫᓞᓝᓝᓘᓗ");
        this.backButton.Size = new Size(32, 30);
        this.backButton.TabIndex = 1;
        this.toolTip.SetToolTip(this.backButton, StringDecoder.Decode("ᒫᓊᓌᓔ"));
        this.backButton.UseVisualStyleBackColor = true;
        this.backButton.Click += new EventHandler(this.BackButton_Click);
        // 
        // addressPanel
        // 
        this.addressPanel.Anchor = (AnchorStyles)(AnchorStyles.Top | ((AnchorStyles.Left | AnchorStyles.Right)));
        this.addressPanel.Controls.Add(this.urlPanel);
        this.addressPanel.Controls.Add(this.progressPanel);
        this.addressPanel.Location = new Point(4, 78);
        this.addressPanel.Margin = new Padding(3, 2, 3, 2);
        this.addressPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒚ");
        this.addressPanel.Size = new Size(617, 49);
        this.addressPanel.TabIndex = 0;
        // 
        // urlPanel
        // 
        this.urlPanel.Controls.Add(this.urlLabel);
        this.urlPanel.Controls.Add(this.urlTextBox);
        this.urlPanel.Dock = DockStyle.Fill;
        this.urlPanel.Location = new Point(0, 0);
        this.urlPanel.Margin = new Padding(3, 2, 3, 2);
        this.urlPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒜ");
        this.urlPanel.Size = new Size(491, 49);
        this.urlPanel.TabIndex = 0;
        // 
        // urlLabel
        // 
        this.urlLabel.AutoSize = true;
        this.urlLabel.Location = new Point(3, 2);
        this.urlLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
        this.urlLabel.Size = new Size(109, 17);
        this.urlLabel.TabIndex = 0;
        this.urlLabel.Text = StringDecoder.Decode("ᓀᓎᓋᒉᓙᓊᓐᓎᒉᒾᒻᒵᒣ");
        // 
        // urlTextBox
        // 
        this.urlTextBox.Anchor = (AnchorStyles)(AnchorStyles.Top | ((AnchorStyles.Left | AnchorStyles.Right)));
        this.urlTextBox.Location = new Point(3, 22);
        this.urlTextBox.Margin = new Padding(3, 2, 3, 2);
        this.urlTextBox.Name = StringDecoder.Decode("ᓞᓛᓕᒽᓎᓡᓝᒫᓘᓡ");
        this.urlTextBox.Size = new Size(486, 22);
        this.urlTextBox.TabIndex = 1;
        this.urlTextBox.KeyPress += new KeyPressEventHandler(this.UrlTextBox_KeyPress);
        // 
        // progressPanel
        // 
        this.progressPanel.Controls.Add(this.progressLabel);
        this.progressPanel.Controls.Add(this.progressBar);
        this.progressPanel.Dock = DockStyle.Right;
        this.progressPanel.Location = new Point(491, 0);
        this.progressPanel.Margin = new Padding(3, 2, 3, 2);
        this.progressPanel.Name = StringDecoder.Decode("ᓙᓛᓘᓐᓛᓎᓜᓜᒹᓊᓗᓎᓕ");
        this.progressPanel.Size = new Size(126, 49);
        this.progressPanel.TabIndex = 0;
        this.progressPanel.Visible = false;
        // 
        // progressLabel
        // 
        this.progressLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        this.progressLabel.AutoSize = true;
        this.progressLabel.Location = new Point(5, 2);
        this.progressLabel.Name = StringDecoder.Decode("ᓙᓛᓘᓐᓛᓎᓜᓜᒵᓊᓋᓎᓕ");
        this.progressLabel.Size = new Size(69, 17);
        this.progressLabel.TabIndex = 0;
        this.progressLabel.Text = StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜᒣ");
        // 
        // progressBar
        // 
        this.progressBar.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        this.progressBar.Location = new Point(5, 22);
        this.progressBar.Margin = new Padding(3, 2, 3, 2);
        this.progressBar.Name = StringDecoder.Decode("ᓙᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒚ");
        this.progressBar.Size = new Size(118, 21);
        this.progressBar.TabIndex = 1;
        // 
        // BrowserForm
        // 
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(784, 515);
        this.Controls.Add(this.forwardButton);
        this.Controls.Add(this.backButton);
        this.Controls.Add(this.addressPanel);
        this.Controls.Add(this.stopButton);
        this.Controls.Add(this.dialogBanner);
        this.Controls.Add(this.refreshButton);
        this.Controls.Add(this.webBrowser);
        this.Controls.Add(this.groupBox);
        this.Margin = new Padding(3, 2, 3, 2);
        this.Name = StringDecoder.Decode("ᒲᒮᒮᓕᓎᓖᓎᓗᓝᒵᓒᓜᓝᓎᓛ");
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉᓊᒉᓀᓎᓋᒉᒹᓊᓐᓎᒉᒮᓕᓎᓖᓎᓗᓝ");
        this.Load += new EventHandler(this.BrowserForm_Load);
        this.FormClosing += new FormClosingEventHandler(this.BrowserForm_FormClosing);
        this.MouseMove += new MouseEventHandler(this.BrowserForm_MouseMove);
        this.groupBox.ResumeLayout(false);
        this.addressPanel.ResumeLayout(false);
        this.urlPanel.ResumeLayout(false);
        this.urlPanel.PerformLayout();
        this.progressPanel.ResumeLayout(false);
        this.progressPanel.PerformLayout();
        this.ResumeLayout(false);

    }

}
