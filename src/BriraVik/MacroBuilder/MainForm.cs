/*
 * Declares the controls and state of the main window: a WinForms Form that also implements
 * IMainThread. Its fields hold menus, toolbars, tabs, list and tree views, check boxes and image
 * lists. It also keeps non-UI state: a ConfigRegistry, string and integer dictionaries, a list of
 * EntryRecord values, two linked lists of ChangeRecord, a lock-style object, a pointer-sized
 * value, flags and two IStepTemplateStore references. The only behaviour here is Dispose, which
 * frees the components container before handing off to the Form's own disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;

#nullable enable

namespace BriraVik.MacroBuilder;

public partial class MainForm : Form, IMainThread
{
    /// <summary>
    /// Holds components that must be disposed along with the form. It has no initializer, so it
    /// stays null until something assigns it, which is why Dispose checks it for null before using
    /// it.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// The numbered ToolStripMenuItem and ToolStripSeparator fields that follow are plain
    /// references. Which bar or submenu each item appears in is decided by the Items collection it
    /// is added to, not by its number.
    /// </summary>
    private MenuStrip menuStrip;

    /// <summary>
    /// A ContextMenuStrip appears only when it is assigned to a control's ContextMenuStrip property
    /// or shown explicitly with Show; declaring the field does neither.
    /// </summary>
    private ContextMenuStrip contextMenuStrip1;

    private Panel panel1;

    private ToolStrip toolStrip1;

    /// <summary>
    /// An ImageList holds images by index and by key. Controls that use it usually refer to images
    /// by index, so inserting or removing an image shifts every ImageIndex that points past the
    /// change.
    /// </summary>
    private ImageList imageList1;

    private ToolStripButton toolStripButton1;

    private ToolStripSeparator toolStripSeparator1;

    private ToolStripButton toolStripButton2;

    private ToolStripButton toolStripButton3;

    private ToolStripSeparator toolStripSeparator2;

    private ToolStripButton toolStripButton4;

    private ToolStripButton toolStripButton5;

    private ToolStripSeparator toolStripSeparator3;

    private ToolStripButton toolStripButton6;

    private ToolStripButton toolStripButton7;

    private ToolStripSeparator toolStripSeparator4;

    private ToolStripButton toolStripButton8;

    private ToolStripButton toolStripButton9;

    private ToolStripButton toolStripButton10;

    private ToolStripSeparator toolStripSeparator5;

    private ToolStripButton toolStripButton11;

    private ToolStripButton toolStripButton12;

    private ToolStripSeparator toolStripSeparator6;

    private ToolStripButton toolStripButton13;

    private ToolStripSeparator toolStripSeparator7;

    private ToolStripButton toolStripButton14;

    private ToolStripButton toolStripButton15;

    private ToolStripButton toolStripButton16;

    private ToolStripButton toolStripButton17;

    private ToolStripMenuItem toolStripMenuItem1;

    private ToolStripMenuItem toolStripMenuItem2;

    private ToolStripSeparator toolStripSeparator8;

    private ToolStripMenuItem toolStripMenuItem3;

    private ToolStripSeparator toolStripSeparator9;

    private ToolStripMenuItem toolStripMenuItem4;

    private ToolStripMenuItem toolStripMenuItem5;

    private ToolStripMenuItem toolStripMenuItem6;

    private ToolStripMenuItem toolStripMenuItem7;

    private ToolStripMenuItem toolStripMenuItem8;

    private ToolStripSeparator toolStripSeparator10;

    private ToolStripMenuItem toolStripMenuItem9;

    private ToolStripMenuItem toolStripMenuItem10;

    private ToolStripMenuItem toolStripMenuItem11;

    private ToolStripSeparator toolStripSeparator11;

    private ToolStripMenuItem toolStripMenuItem12;

    private ToolStripMenuItem toolStripMenuItem13;

    private ToolStripMenuItem toolStripMenuItem14;

    private ToolStripMenuItem toolStripMenuItem15;

    private ToolStripSeparator toolStripSeparator12;

    private ToolStripMenuItem toolStripMenuItem16;

    private ToolStripMenuItem toolStripMenuItem17;

    private ToolStripSeparator toolStripSeparator13;

    private ToolStripMenuItem toolStripMenuItem18;

    private ToolStripMenuItem toolStripMenuItem19;

    private ToolStripSeparator toolStripSeparator14;

    private ToolStripMenuItem toolStripMenuItem20;

    private ToolStripSeparator toolStripSeparator15;

    private ToolStripMenuItem toolStripMenuItem21;

    private ToolStripMenuItem toolStripMenuItem22;

    private ToolStripSeparator toolStripSeparator16;

    private ToolStripMenuItem toolStripMenuItem23;

    private ToolStripMenuItem toolStripMenuItem24;

    private ToolStripSeparator toolStripSeparator17;

    private ToolStripMenuItem toolStripMenuItem25;

    private ToolStripMenuItem toolStripMenuItem26;

    private ToolStripSeparator toolStripSeparator18;

    private ToolStripMenuItem toolStripMenuItem27;

    private ToolStripMenuItem toolStripMenuItem28;

    private ToolStripSeparator toolStripSeparator19;

    private ToolStripMenuItem toolStripMenuItem29;

    private ToolStripMenuItem toolStripMenuItem30;

    private ToolStripMenuItem toolStripMenuItem31;

    private ToolStripMenuItem toolStripMenuItem32;

    private ToolStripMenuItem toolStripMenuItem33;

    private ToolStripMenuItem toolStripMenuItem34;

    private ToolStripMenuItem toolStripMenuItem35;

    private ToolStripSeparator toolStripSeparator20;

    private ToolStripMenuItem toolStripMenuItem36;

    private ToolStripMenuItem toolStripMenuItem37;

    private ToolStripSeparator toolStripSeparator21;

    private ToolStripMenuItem toolStripMenuItem38;

    private ToolStripSeparator toolStripSeparator22;

    private ToolStripMenuItem toolStripMenuItem39;

    private ToolStripMenuItem toolStripMenuItem40;

    private ToolStripMenuItem toolStripMenuItem41;

    private ToolStripSeparator toolStripSeparator23;

    private ToolStripMenuItem toolStripMenuItem42;

    private ToolStripMenuItem toolStripMenuItem43;

    private ToolStripSeparator toolStripSeparator24;

    private ToolStripMenuItem toolStripMenuItem44;

    private ToolStripMenuItem toolStripMenuItem45;

    private ToolStripSeparator toolStripSeparator25;

    private ToolStripMenuItem toolStripMenuItem46;

    private ToolStripMenuItem toolStripMenuItem47;

    private ToolStripMenuItem toolStripMenuItem48;

    private ToolStripMenuItem toolStripMenuItem49;

    private ToolStripMenuItem toolStripMenuItem50;

    private ToolStripSeparator toolStripSeparator26;

    private ToolStripMenuItem toolStripMenuItem51;

    private ToolStripSeparator toolStripSeparator27;

    private ToolStripMenuItem toolStripMenuItem52;

    /// <summary>
    /// A TabControl shows only the pages in its TabPages collection, so the TabPage fields below
    /// become visible only once they are added there.
    /// </summary>
    private TabControl tabControl1;

    private TabPage tabPage1;

    private TabPage tabPage2;

    private SplitContainer splitContainer1;

    private SplitContainer splitContainer2;

    private TabControl macroTabs;

    private TabPage stepsPage;

    private ToolStrip toolStrip2;

    private ToolStripButton toolStripButton18;

    private ToolStripSeparator toolStripSeparator28;

    private ToolStripButton toolStripButton19;

    private ToolStripSeparator toolStripSeparator29;

    private ToolStripButton toolStripButton20;

    private ToolStripButton toolStripButton21;

    private ToolStripSeparator toolStripSeparator30;

    private ToolStripButton toolStripButton22;

    private ToolStripButton toolStripButton23;

    private ToolStripSeparator toolStripSeparator31;

    private ToolStripButton toolStripButton24;

    private ToolStripSeparator toolStripSeparator32;

    private ToolStripButton toolStripButton25;

    private ToolStripButton toolStripButton26;

    private TabPage triggersPage;

    private TextBox notesTextBox;

    /// <summary>
    /// For a check box with ThreeState set, Checked still reports true when CheckState is
    /// Indeterminate, so code that must tell the two apart has to read CheckState.
    /// </summary>
    private CheckBox enabledCheckBox;

    private CheckBox multipleInstancesCheckBox;

    private CheckBox showStatusCheckBox;

    private CheckBox loggingCheckBox;

    private CheckBox logStepStartCheckBox;

    /// <summary>
    /// An ErrorProvider marks a control with an icon and tooltip once SetError is given a non-empty
    /// message. Passing an empty string clears the mark for that control.
    /// </summary>
    private ErrorProvider errorProvider1;

    private CheckBox logStepSuccessCheckBox;

    private CheckBox logStepFailureCheckBox;

    private CheckBox logDetailedInfoCheckBox;

    private ComboBox hotkeyComboBox;

    private ToolStripMenuItem toolStripMenuItem53;

    private ToolStripMenuItem toolStripMenuItem54;

    private ToolStripMenuItem toolStripMenuItem55;

    private ToolStripMenuItem toolStripMenuItem56;

    private ToolStripMenuItem toolStripMenuItem57;

    private ToolStripMenuItem toolStripMenuItem58;

    private ToolStripSeparator toolStripSeparator33;

    private ToolStripSeparator toolStripSeparator34;

    private ToolStripDropDownButton toolStripDropDownButton1;

    private ToolStripMenuItem toolStripMenuItem59;

    private ToolStripMenuItem toolStripMenuItem60;

    private ToolStripMenuItem toolStripMenuItem61;

    private ToolStripMenuItem toolStripMenuItem62;

    private ToolStripMenuItem toolStripMenuItem63;

    private ToolStripSeparator toolStripSeparator35;

    private TabPage variablesPage;

    private TabPage notesPage;

    private TabPage debugPage;

    private ImageList macroStepImages;

    private Panel panel2;

    private Panel panel3;

    private Label label1;

    private PictureBox pictureBox1;

    private ContextMenuStrip contextMenuStrip2;

    private ToolStripMenuItem toolStripMenuItem64;

    private ToolStripMenuItem toolStripMenuItem65;

    private ToolStripMenuItem toolStripMenuItem66;

    private ToolStripMenuItem toolStripMenuItem67;

    private ToolStripMenuItem toolStripMenuItem68;

    private ToolStripMenuItem toolStripMenuItem69;

    private ToolStripMenuItem toolStripMenuItem70;

    private ToolStripMenuItem toolStripMenuItem71;

    private ToolStripSeparator toolStripSeparator36;

    private ToolStripSeparator toolStripSeparator37;

    private ToolStripSeparator toolStripSeparator38;

    private ToolStripMenuItem toolStripMenuItem72;

    private ToolStripSeparator toolStripSeparator39;

    private Panel panel4;

    private Label label2;

    private PictureBox pictureBox2;

    private Panel panel5;

    private Button button1;

    private Button button2;

    private Button button3;

    private ContextMenuStrip contextMenuStrip3;

    private ToolStripMenuItem toolStripMenuItem73;

    private ToolStripMenuItem toolStripMenuItem74;

    private ToolStripMenuItem toolStripMenuItem75;

    private ToolStripButton toolStripButton27;

    private ToolStripMenuItem toolStripMenuItem76;

    private ToolStripMenuItem toolStripMenuItem77;

    private ToolStripMenuItem toolStripMenuItem78;

    private ToolStripMenuItem toolStripMenuItem79;

    private ToolStripSeparator toolStripSeparator40;

    private ToolStripSeparator toolStripSeparator41;

    private ToolStripMenuItem toolStripMenuItem80;

    private ToolStripMenuItem toolStripMenuItem81;

    /// <summary>
    /// ListView columns show only in Details view. Each ColumnHeader takes effect once it is added
    /// to a ListView's Columns collection.
    /// </summary>
    private ListView macroList;

    private ColumnHeader columnHeader1;

    private ColumnHeader columnHeader2;

    private ContextMenuStrip contextMenuStrip4;

    private ToolStripMenuItem toolStripMenuItem82;

    private ToolStripMenuItem toolStripMenuItem83;

    private ToolStripSeparator toolStripSeparator42;

    private ToolStripButton toolStripButton28;

    private ToolStripSeparator toolStripSeparator43;

    private ToolStripSeparator toolStripSeparator44;

    private ToolStripSeparator toolStripSeparator45;

    private ToolStripLabel statusLabel;

    private ToolStripSeparator toolStripSeparator46;

    private ToolStripMenuItem toolStripMenuItem84;

    private Panel panel6;

    private Label label3;

    private PictureBox pictureBox3;

    private Panel panel7;

    private Label label4;

    private PictureBox pictureBox4;

    private ToolStripMenuItem toolStripMenuItem85;

    private ToolStripMenuItem toolStripMenuItem86;

    private ToolStripMenuItem toolStripMenuItem87;

    private ToolStripSeparator toolStripSeparator47;

    private ToolStripMenuItem toolStripMenuItem88;

    private ToolStripMenuItem toolStripMenuItem89;

    private ToolStripMenuItem toolStripMenuItem90;

    private ToolStripButton toolStripButton29;

    private ToolStripMenuItem toolStripMenuItem91;

    private ToolStripSeparator toolStripSeparator48;

    private ToolStripButton toolStripButton30;

    private ToolStripMenuItem toolStripMenuItem92;

    private ToolStripMenuItem toolStripMenuItem93;

    private ToolStripMenuItem toolStripMenuItem94;

    private ToolStripSeparator toolStripSeparator49;

    private ToolStripMenuItem toolStripMenuItem95;

    private ToolStripMenuItem toolStripMenuItem96;

    private ToolStripMenuItem toolStripMenuItem97;

    private ToolStripMenuItem toolStripMenuItem98;

    private ToolStripMenuItem toolStripMenuItem99;

    private ToolStripMenuItem toolStripMenuItem100;

    private ToolStripMenuItem toolStripMenuItem101;

    private ToolStripMenuItem toolStripMenuItem102;

    /// <summary>
    /// Shares the ColumnHeader rule noted at macroList, using its own pair of headers.
    /// </summary>
    private ListView macroStepList;

    private ColumnHeader columnHeader3;

    private ColumnHeader columnHeader4;

    private TreeView folderTree;

    private Panel panel8;

    private Button button4;

    private Panel panel9;

    private Label label5;

    private PictureBox pictureBox5;

    private CheckBox deleteMagicKeysCheckBox;

    private CheckBox checkBox10;

    private TextBox magicKeysTextBox;

    private Label label6;

    private TextBox textBox3;

    private Label label7;

    /// <summary>
    /// One ToolTip instance can serve many controls, each with its own text set through SetToolTip.
    /// Passing null or an empty string removes the tip from that control.
    /// </summary>
    private ToolTip toolTip1;

    private TabPage tabPage8;

    private Panel panel10;

    private Label label8;

    private PictureBox pictureBox6;

    private Label label9;

    private Button button5;

    private CheckBox runOnWindowAppearsCheckBox;

    private ComboBox appearOnlyOnceComboBox;

    private TextBox appearTitleTextBox;

    private CheckBox appearTitleCheckBox;

    private CheckBox appearClassCheckBox;

    private TextBox appearClassTextBox;

    private Label label10;

    private Button button6;

    private CheckBox runOnWindowDisappearsCheckBox;

    private ComboBox disappearOnlyOnceComboBox;

    private TextBox disappearTitleTextBox;

    private CheckBox disappearTitleCheckBox;

    private CheckBox disappearClassCheckBox;

    private TextBox disappearClassTextBox;

    private Label label11;

    private PictureBox pictureBox7;

    private CheckBox runOnStartupCheckBox;

    private CheckBox runOnHotkeyCheckBox;

    private CheckBox hotkeyCtrlCheckBox;

    private CheckBox hotkeyAltCheckBox;

    private CheckBox hotkeyShiftCheckBox;

    private CheckBox hotkeyWinCheckBox;

    private CheckBox runOnMagicKeyCheckBox;

    private Label label12;

    private Button button7;

    private TabControl tabControl3;

    private TabPage tabPage9;

    private TabPage tabPage10;

    private ImageList stepCatalogueImages;

    private SplitContainer splitContainer3;

    private ListView categoryStepList;

    private ColumnHeader columnHeader5;

    private TreeView stepCategoryTree;

    private ToolStripMenuItem toolStripMenuItem103;

    private ToolStripButton toolStripButton31;

    private ListView debugVariableList;

    private ColumnHeader columnHeader6;

    private ContextMenuStrip contextMenuStrip5;

    private ToolStripMenuItem toolStripMenuItem104;

    private ToolStripMenuItem toolStripMenuItem105;

    private ToolStrip toolStrip3;

    private ToolStripButton toolStripButton32;

    private ToolStripButton toolStripButton33;

    private Panel panel11;

    private TextBox debugValueTextBox;

    private Label label13;

    private CheckBox stopAtEveryStepCheckBox;

    private ToolStripMenuItem toolStripMenuItem106;

    private ImageList imageList4;

    private Panel panel12;

    private Button button8;

    private Button button9;

    private Button button10;

    private ListView variableList;

    private ColumnHeader columnHeader7;

    private ContextMenuStrip contextMenuStrip6;

    private ToolStripMenuItem toolStripMenuItem107;

    private ToolStripMenuItem toolStripMenuItem108;

    private ToolStripMenuItem toolStripMenuItem109;

    /// <summary>
    /// Because the field is readonly, the reference can be set only in its declaration or in a
    /// constructor. The ConfigRegistry it points to can still change state.
    /// </summary>
    private readonly ConfigRegistry registry;

    /// <summary>
    /// Dictionary behaviour applies here: Add throws on a duplicate key and the indexer getter
    /// throws on a missing one, while the indexer setter overwrites and TryGetValue avoids the
    /// throw. With no comparer given, string keys compare case-sensitively.
    /// </summary>
    private readonly Dictionary<string, string> valueCache;

    /// <summary>
    /// A List keeps insertion order and allows duplicate entries. Readonly fixes only which list
    /// instance this is; its contents can still grow, shrink or be cleared.
    /// </summary>
    private readonly List<EntryRecord> entries;

    /// <summary>
    /// An int-to-int map. As with the string dictionaries, reading a missing key through the
    /// indexer throws KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<int, int> intCache;

    /// <summary>
    /// Unlike the other ImageList fields, this one is readonly, so its instance can only be created
    /// in a declaration or a constructor.
    /// </summary>
    private readonly ImageList imageList5;

    /// <summary>
    /// Booleans default to false, so flag1 through flag7 each start cleared until code sets them.
    /// </summary>
    private bool flag1;

    private bool flag2;

    private bool flag3;

    private bool flag4;

    /// <summary>
    /// IntPtr is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one. It defaults to
    /// IntPtr.Zero.
    /// </summary>
    private IntPtr pointerValue;

    /// <summary>
    /// Readonly keeps the same object for the whole life of the form, which any lock taken on it
    /// relies on to exclude other holders of the same lock.
    /// </summary>
    private readonly object syncRoot;

    private bool flag5;

    /// <summary>
    /// A dictionary separate from valueCache, so the same key can map to different values in each
    /// without the two interfering.
    /// </summary>
    private readonly Dictionary<string, string> nameCache;

    /// <summary>
    /// Declared non-nullable under #nullable enable, so the compiler treats it as never null and
    /// warns on null assignments. Having no initializer, it still holds null at runtime until it is
    /// first set.
    /// </summary>
    private string currentText;

    private bool flag6;

    private bool flag7;

    /// <summary>
    /// A LinkedList allows constant-time insertion and removal at either end, or at a known node,
    /// and keeps ChangeRecord items in the order they were linked.
    /// </summary>
    private readonly LinkedList<ChangeRecord> pendingChanges;

    /// <summary>
    /// Kept apart from pendingChanges. A LinkedListNode can belong to only one list at a time, and
    /// adding a node that is still attached throws InvalidOperationException. Moving a node
    /// therefore means removing it from one list before adding it to the other, or adding the value
    /// instead.
    /// </summary>
    private readonly LinkedList<ChangeRecord> appliedChanges;

    /// <summary>
    /// The local step templates, the permanent ones kept in the app data folder.
    /// </summary>
    private IStepTemplateStore localTemplates;

    /// <summary>
    /// The global step templates, saved for this session only and kept in memory.
    /// </summary>
    private IStepTemplateStore globalTemplates;

    /// <summary>
    /// The disposing argument is true when called from Dispose() and false when called from a
    /// finalizer. Managed objects may be touched only in the first case, because during
    /// finalization they may already have been collected.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Skips the call on the finalizer path, and also when components was never created.
        if (disposing && components != null)
        {
            // Disposing the container disposes every component that was added to it, in a single
            // call.
            components.Dispose();
        }
        // Runs on both paths and runs last, so the Form can release its window handle and dispose
        // its child controls after the contained components are gone.
        base.Dispose(disposing);
    }
}
