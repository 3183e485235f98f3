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
        this.textBox1 = new TextBox();
        this.label1 = new Label();
        this.checkBox1 = new CheckBox();
        this.checkBox2 = new CheckBox();
        this.checkBox3 = new CheckBox();
        this.checkBox4 = new CheckBox();
        this.checkBox5 = new CheckBox();
        this.checkBox6 = new CheckBox();
        this.checkBox7 = new CheckBox();
        this.checkBox8 = new CheckBox();
        this.toolStrip1 = new ToolStrip();
        this.toolStripLabel1 = new ToolStripLabel();
        this.splitContainer1 = new SplitContainer();
        this.tabControl1 = new TabControl();
        this.tabPage1 = new TabPage();
        this.splitContainer2 = new SplitContainer();
        this.treeView1 = new TreeView();
        this.listView1 = new ListView();
        this.columnHeader1 = new ColumnHeader();
        this.columnHeader2 = new ColumnHeader();
        this.tabControl2 = new TabControl();
        this.tabPage3 = new TabPage();
        this.tabPage4 = new TabPage();
        this.tabPage5 = new TabPage();
        this.tabPage6 = new TabPage();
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
        this.tabControl2.SuspendLayout();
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
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1 });
        this.toolStrip1.Name = "toolStrip1";
        this.toolStripLabel1.Name = "toolStripLabel1";
        this.toolStripLabel1.Text = "Ready";
        //
        // splitContainer1: macros on the left, the selected macro on the right
        //
        this.splitContainer1.Dock = DockStyle.Fill;
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Size = new Size(900, 550);
        this.splitContainer1.SplitterDistance = 300;
        this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
        this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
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
        this.splitContainer2.Panel1.Controls.Add(this.treeView1);
        this.splitContainer2.Panel2.Controls.Add(this.listView1);
        //
        // treeView1: the repository's folders
        //
        this.treeView1.Dock = DockStyle.Fill;
        this.treeView1.HideSelection = false;
        this.treeView1.Name = "treeView1";
        this.treeView1.AfterSelect += new TreeViewEventHandler(this.OnFolderSelected);
        //
        // listView1: the macros of the selected folder
        //
        this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
        this.listView1.Dock = DockStyle.Fill;
        this.listView1.FullRowSelect = true;
        this.listView1.HideSelection = false;
        this.listView1.MultiSelect = false;
        this.listView1.Name = "listView1";
        this.listView1.View = View.Details;
        this.listView1.SelectedIndexChanged += new System.EventHandler(this.OnMacroSelected);
        this.columnHeader1.Text = "Macro";
        this.columnHeader1.Width = 150;
        this.columnHeader2.Text = "Folder";
        this.columnHeader2.Width = 90;
        //
        // tabControl2: the selected macro
        //
        this.tabControl2.Controls.Add(this.tabPage3);
        this.tabControl2.Controls.Add(this.tabPage4);
        this.tabControl2.Controls.Add(this.tabPage5);
        this.tabControl2.Controls.Add(this.tabPage6);
        this.tabControl2.Dock = DockStyle.Fill;
        this.tabControl2.Name = "tabControl2";
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Text = "Steps";
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.Text = "Triggers";
        this.tabPage5.Name = "tabPage5";
        this.tabPage5.Text = "Variables";
        this.tabPage6.Name = "tabPage6";
        this.tabPage6.Text = "Notes";
        this.tabPage6.Controls.Add(this.textBox1);
        this.tabPage6.Controls.Add(this.label1);
        this.tabPage6.Controls.Add(this.checkBox1);
        this.tabPage6.Controls.Add(this.checkBox2);
        this.tabPage6.Controls.Add(this.checkBox3);
        this.tabPage6.Controls.Add(this.checkBox4);
        this.tabPage6.Controls.Add(this.checkBox5);
        this.tabPage6.Controls.Add(this.checkBox6);
        this.tabPage6.Controls.Add(this.checkBox7);
        this.tabPage6.Controls.Add(this.checkBox8);
        //
        // textBox1: the macro's notes; checkBox1-8: its flags and logging switches
        //
        this.label1.Location = new Point(8, 8);
        this.label1.Size = new Size(200, 18);
        this.label1.Text = "Notes:";
        this.textBox1.Location = new Point(8, 28);
        this.textBox1.Size = new Size(520, 140);
        this.textBox1.Multiline = true;
        this.textBox1.ScrollBars = ScrollBars.Vertical;
        this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textBox1.TextChanged += new System.EventHandler(this.OnMacroSettingChanged);
        CheckBox[] flags = { this.checkBox1, this.checkBox2, this.checkBox3, this.checkBox4, this.checkBox5, this.checkBox6, this.checkBox7, this.checkBox8 };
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
        this.tabControl2.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
