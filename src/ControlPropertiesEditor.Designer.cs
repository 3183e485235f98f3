using System.Windows.Forms;

/// <summary>
/// The designer half of ControlPropertiesEditor: four pages, the control part (From), the window part
/// (To) and two pages of variable pickers, each a box that enables the variable list beside it.
/// </summary>
public partial class ControlPropertiesEditor
{
	private ControlPropertiesStep step;

	private System.ComponentModel.IContainer components;
	private TabControl tabControl1;
	private TabPage tabFrom;
	private TabPage tabTo;
	private TabPage tabVariables;
	private TabPage tabOptions;
	private ErrorProvider errorProvider1;
	private WindowSelectorControl myFromWindowControl;
	private WindowSelectorControl myToWindowControl;
	private CheckBox checkBoxReturnLeft, checkBoxReturnTop, checkBoxReturnWidth, checkBoxReturnHeight;
	private CheckBox checkBoxFromLeft, checkBoxFromTop, checkBoxFromWidth, checkBoxFromHeight;
	private CheckBox checkBoxToLeft, checkBoxToTop, checkBoxToWidth, checkBoxToHeight;
	private CheckBox checkBoxWaitCondition, checkBoxWaitTimeout, checkBoxWaitMimimum, checkBoxWaitPosition;
	private ComboBox comboBoxReturnLeft, comboBoxReturnTop, comboBoxReturnWidth, comboBoxReturnHeight;
	private ComboBox comboBoxFromLeft, comboBoxFromTop, comboBoxFromWidth, comboBoxFromHeight;
	private ComboBox comboBoxToLeft, comboBoxToTop, comboBoxToWidth, comboBoxToHeight;
	private ComboBox comboBoxWaitCondition, comboBoxWaitTimeout, comboBoxWaitMimimum, comboBoxWaitPosition;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.errorProvider1 = new ErrorProvider(this.components);
		this.errorProvider1.ContainerControl = this;
		this.tabControl1 = new TabControl();
		this.tabFrom = new TabPage("Control");
		this.tabTo = new TabPage("Window");
		this.tabVariables = new TabPage("Variables");
		this.tabOptions = new TabPage("More variables");
		this.myFromWindowControl = new WindowSelectorControl();
		this.myToWindowControl = new WindowSelectorControl();
		this.myFromWindowControl.Dock = DockStyle.Fill;
		this.myToWindowControl.Dock = DockStyle.Fill;
		this.tabFrom.Controls.Add(this.myFromWindowControl);
		this.tabTo.Controls.Add(this.myToWindowControl);
		this.tabControl1.SetBounds(0, 0, 460, 300);
		this.tabControl1.Dock = DockStyle.Fill;
		this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabFrom, this.tabTo, this.tabVariables, this.tabOptions });

		Picker(this.tabVariables, 0, "Control left in the window:", out this.checkBoxReturnLeft, out this.comboBoxReturnLeft, this.checkBoxReturnLeft_CheckedChanged);
		Picker(this.tabVariables, 1, "Control top in the window:", out this.checkBoxReturnTop, out this.comboBoxReturnTop, this.checkBoxReturnTop_CheckedChanged);
		Picker(this.tabVariables, 2, "Control width:", out this.checkBoxReturnWidth, out this.comboBoxReturnWidth, this.checkBoxReturnWidth_CheckedChanged);
		Picker(this.tabVariables, 3, "Control height:", out this.checkBoxReturnHeight, out this.comboBoxReturnHeight, this.checkBoxReturnHeight_CheckedChanged);
		Picker(this.tabVariables, 4, "Control left on the screen:", out this.checkBoxFromLeft, out this.comboBoxFromLeft, this.checkBoxFromLeft_CheckedChanged);
		Picker(this.tabVariables, 5, "Control top on the screen:", out this.checkBoxFromTop, out this.comboBoxFromTop, this.checkBoxFromTop_CheckedChanged);
		Picker(this.tabVariables, 6, "Control width on the screen:", out this.checkBoxFromWidth, out this.comboBoxFromWidth, this.checkBoxFromWidth_CheckedChanged);
		Picker(this.tabVariables, 7, "Control height on the screen:", out this.checkBoxFromHeight, out this.comboBoxFromHeight, this.checkBoxFromHeight_CheckedChanged);
		Picker(this.tabOptions, 0, "Window left:", out this.checkBoxToLeft, out this.comboBoxToLeft, this.checkBoxToLeft_CheckedChanged);
		Picker(this.tabOptions, 1, "Window top:", out this.checkBoxToTop, out this.comboBoxToTop, this.checkBoxToTop_CheckedChanged);
		Picker(this.tabOptions, 2, "Window width:", out this.checkBoxToWidth, out this.comboBoxToWidth, this.checkBoxToWidth_CheckedChanged);
		Picker(this.tabOptions, 3, "Window height:", out this.checkBoxToHeight, out this.comboBoxToHeight, this.checkBoxToHeight_CheckedChanged);
		Picker(this.tabOptions, 4, "Control text:", out this.checkBoxWaitCondition, out this.comboBoxWaitCondition, this.checkBoxWaitCondition_CheckedChanged);
		Picker(this.tabOptions, 5, "Control class:", out this.checkBoxWaitTimeout, out this.comboBoxWaitTimeout, this.checkBoxWaitTimeout_CheckedChanged);
		Picker(this.tabOptions, 6, "Control handle:", out this.checkBoxWaitMimimum, out this.comboBoxWaitMimimum, this.checkBoxWaitMimimum_CheckedChanged);
		Picker(this.tabOptions, 7, "Control centre (x,y):", out this.checkBoxWaitPosition, out this.comboBoxWaitPosition, this.checkBoxWaitPosition_CheckedChanged);

		this.Controls.Add(this.tabControl1);
		this.Name = "ControlPropertiesEditor";
		this.Size = new System.Drawing.Size(460, 300);
	}

	/// <summary>
	/// One picker row on the page: the box, and the variable list it enables (disabled at first).
	/// </summary>
	private static void Picker(TabPage page, int row, string text, out CheckBox checkBox, out ComboBox comboBox, System.EventHandler checkedChanged)
	{
		checkBox = new CheckBox();
		checkBox.Text = text;
		checkBox.SetBounds(8, 10 + row * 30, 200, 23);
		checkBox.CheckedChanged += checkedChanged;
		comboBox = new ComboBox();
		comboBox.Enabled = false;
		comboBox.SetBounds(210, 10 + row * 30, 200, 23);
		page.Controls.Add(checkBox);
		page.Controls.Add(comboBox);
	}
}
