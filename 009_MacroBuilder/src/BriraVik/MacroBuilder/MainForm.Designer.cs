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
        this.toolStripMenuItem8 = new ToolStripMenuItem();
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
        this.menuStrip.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1 });
        this.menuStrip.Name = "menuStrip";
        //
        // toolStripMenuItem1: File
        //
        this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem8 });
        this.toolStripMenuItem1.Text = "&File";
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
