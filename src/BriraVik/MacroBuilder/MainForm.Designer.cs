using System.Drawing;
using System.Windows.Forms;

namespace BriraVik.MacroBuilder;

public partial class MainForm
{
    /// <summary>
    /// Builds the main window from the declared fields: menu, toolbar with the status label, the
    /// repository's folder tree over the macro list, and the tabs of the selected macro.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.menuStrip = new MenuStrip();
        this.toolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripMenuItem3 = new ToolStripMenuItem();
        this.toolStripSeparator8 = new ToolStripSeparator();
        this.toolStripMenuItem4 = new ToolStripMenuItem();
        this.toolStripMenuItem5 = new ToolStripMenuItem();
        this.toolStripMenuItem6 = new ToolStripMenuItem();
        this.toolStripMenuItem7 = new ToolStripMenuItem();
        this.toolStripSeparator9 = new ToolStripSeparator();
        this.toolStripMenuItem8 = new ToolStripMenuItem();
        this.toolStripMenuItem9 = new ToolStripMenuItem();
        this.toolStripMenuItem10 = new ToolStripMenuItem();
        this.notesTextBox = new TextBox();
        this.label1 = new Label();
        this.enabledCheckBox = new CheckBox();
        this.multipleInstancesCheckBox = new CheckBox();
        this.showStatusCheckBox = new CheckBox();
        this.loggingCheckBox = new CheckBox();
        this.logStepStartCheckBox = new CheckBox();
        this.logStepSuccessCheckBox = new CheckBox();
        this.logStepFailureCheckBox = new CheckBox();
        this.logDetailedInfoCheckBox = new CheckBox();
        this.toolStrip1 = new ToolStrip();
        this.statusLabel = new ToolStripLabel();
        this.splitContainer1 = new SplitContainer();
        this.tabControl1 = new TabControl();
        this.tabPage1 = new TabPage();
        this.splitContainer2 = new SplitContainer();
        this.folderTree = new TreeView();
        this.macroList = new ListView();
        this.columnHeader1 = new ColumnHeader();
        this.columnHeader2 = new ColumnHeader();
        this.macroTabs = new TabControl();
        this.stepsPage = new TabPage();
        this.triggersPage = new TabPage();
        this.variablesPage = new TabPage();
        this.notesPage = new TabPage();
        this.errorProvider1 = new ErrorProvider(this.components);
        this.toolTip1 = new ToolTip(this.components);
        this.menuStrip.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        this.macroTabs.SuspendLayout();
        this.SuspendLayout();
        //
        // menuStrip
        //
        this.menuStrip.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem9 });
        this.menuStrip.Name = "menuStrip";
        //
        // toolStripMenuItem1: File
        //
        this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripSeparator8,
            this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripMenuItem6, this.toolStripMenuItem7,
            this.toolStripSeparator9, this.toolStripMenuItem8 });
        this.toolStripMenuItem1.Text = "&File";
        this.toolStripMenuItem2.Text = "New &folder...";
        this.toolStripMenuItem2.Click += new System.EventHandler(this.OnNewFolderClick);
        this.toolStripMenuItem3.Text = "Delete f&older";
        this.toolStripMenuItem3.Click += new System.EventHandler(this.OnDeleteFolderClick);
        this.toolStripMenuItem4.Text = "&New macro...";
        this.toolStripMenuItem4.ShortcutKeys = Keys.Control | Keys.N;
        this.toolStripMenuItem4.Click += new System.EventHandler(this.OnNewMacroClick);
        this.toolStripMenuItem5.Text = "&Save macro";
        this.toolStripMenuItem5.ShortcutKeys = Keys.Control | Keys.S;
        this.toolStripMenuItem5.Click += new System.EventHandler(this.OnSaveMacroClick);
        this.toolStripMenuItem6.Text = "&Rename macro...";
        this.toolStripMenuItem6.ShortcutKeys = Keys.F2;
        this.toolStripMenuItem6.Click += new System.EventHandler(this.OnRenameMacroClick);
        this.toolStripMenuItem7.Text = "&Delete macro";
        this.toolStripMenuItem7.Click += new System.EventHandler(this.OnDeleteMacroClick);
        //
        // toolStripMenuItem9: Macro
        //
        this.toolStripMenuItem9.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem10 });
        this.toolStripMenuItem9.Text = "&Macro";
        this.toolStripMenuItem10.Text = "&Run";
        this.toolStripMenuItem10.ShortcutKeys = Keys.F5;
        this.toolStripMenuItem10.Click += new System.EventHandler(this.OnRunMacroClick);
        this.toolStripMenuItem8.Text = "E&xit";
        this.toolStripMenuItem8.Click += new System.EventHandler(this.OnExitClick);
        //
        // toolStrip1
        //
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.statusLabel });
        this.toolStrip1.Name = "toolStrip1";
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Text = "Ready";
        //
        // splitContainer1: macros on the left, the selected macro on the right
        //
        this.splitContainer1.Dock = DockStyle.Fill;
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Size = new Size(900, 550);
        this.splitContainer1.SplitterDistance = 300;
        this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
        this.splitContainer1.Panel2.Controls.Add(this.macroTabs);
        //
        // tabControl1
        //
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Dock = DockStyle.Fill;
        this.tabControl1.Name = "tabControl1";
        this.tabPage1.Controls.Add(this.splitContainer2);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Text = "Macros";
        //
        // splitContainer2: folder tree over the macro list
        //
        this.splitContainer2.Dock = DockStyle.Fill;
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Orientation = Orientation.Horizontal;
        this.splitContainer2.Panel1.Controls.Add(this.folderTree);
        this.splitContainer2.Panel2.Controls.Add(this.macroList);
        //
        // folderTree: the repository's folders
        //
        this.folderTree.Dock = DockStyle.Fill;
        this.folderTree.HideSelection = false;
        this.folderTree.Name = "folderTree";
        this.folderTree.AfterSelect += new TreeViewEventHandler(this.OnFolderSelected);
        //
        // macroList: the macros of the selected folder
        //
        this.macroList.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
        this.macroList.Dock = DockStyle.Fill;
        this.macroList.FullRowSelect = true;
        this.macroList.HideSelection = false;
        this.macroList.MultiSelect = false;
        this.macroList.Name = "macroList";
        this.macroList.View = View.Details;
        this.macroList.SelectedIndexChanged += new System.EventHandler(this.OnMacroSelected);
        this.columnHeader1.Text = "Macro";
        this.columnHeader1.Width = 150;
        this.columnHeader2.Text = "Folder";
        this.columnHeader2.Width = 90;
        //
        // macroTabs: the selected macro
        //
        this.macroTabs.Controls.Add(this.stepsPage);
        this.macroTabs.Controls.Add(this.triggersPage);
        this.macroTabs.Controls.Add(this.variablesPage);
        this.macroTabs.Controls.Add(this.notesPage);
        this.macroTabs.Dock = DockStyle.Fill;
        this.macroTabs.Name = "macroTabs";
        this.stepsPage.Name = "stepsPage";
        this.stepsPage.Text = "Steps";
        this.triggersPage.Name = "triggersPage";
        this.triggersPage.Text = "Triggers";
        this.variablesPage.Name = "variablesPage";
        this.variablesPage.Text = "Variables";
        this.notesPage.Name = "notesPage";
        this.notesPage.Text = "Notes";
        this.notesPage.Controls.Add(this.notesTextBox);
        this.notesPage.Controls.Add(this.label1);
        this.notesPage.Controls.Add(this.enabledCheckBox);
        this.notesPage.Controls.Add(this.multipleInstancesCheckBox);
        this.notesPage.Controls.Add(this.showStatusCheckBox);
        this.notesPage.Controls.Add(this.loggingCheckBox);
        this.notesPage.Controls.Add(this.logStepStartCheckBox);
        this.notesPage.Controls.Add(this.logStepSuccessCheckBox);
        this.notesPage.Controls.Add(this.logStepFailureCheckBox);
        this.notesPage.Controls.Add(this.logDetailedInfoCheckBox);
        //
        // notesTextBox: the macro's notes; the check boxes: its flags and logging switches
        //
        this.label1.Location = new Point(8, 8);
        this.label1.Size = new Size(200, 18);
        this.label1.Text = "Notes:";
        this.notesTextBox.Location = new Point(8, 28);
        this.notesTextBox.Size = new Size(520, 140);
        this.notesTextBox.Multiline = true;
        this.notesTextBox.ScrollBars = ScrollBars.Vertical;
        this.notesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.notesTextBox.TextChanged += new System.EventHandler(this.OnMacroSettingChanged);
        CheckBox[] flags = { this.enabledCheckBox, this.multipleInstancesCheckBox, this.showStatusCheckBox, this.loggingCheckBox, this.logStepStartCheckBox, this.logStepSuccessCheckBox, this.logStepFailureCheckBox, this.logDetailedInfoCheckBox };
        string[] flagTexts = { "Enabled", "Allow multiple instances", "Show status in the main window", "Write a log file",
            "Log step start", "Log step success", "Log step failure", "Log detailed information" };
        for (int i = 0; i < flags.Length; i++)
        {
            flags[i].Location = new Point(i < 3 ? 8 : 268, 178 + 24 * (i < 3 ? i : i - 3));
            flags[i].Size = new Size(250, 22);
            flags[i].Text = flagTexts[i];
            flags[i].CheckedChanged += new System.EventHandler(this.OnMacroSettingChanged);
        }
        //
        // MainForm
        //
        this.ClientSize = new Size(900, 600);
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.toolStrip1);
        this.Controls.Add(this.menuStrip);
        this.MainMenuStrip = this.menuStrip;
        this.Name = "MainForm";
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "BriraVik";
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.splitContainer2.Panel1.ResumeLayout(false);
        this.splitContainer2.Panel2.ResumeLayout(false);
        this.splitContainer2.ResumeLayout(false);
        this.macroTabs.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
