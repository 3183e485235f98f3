/*
 * A scheduling dialog in which one radio group picks the recurrence mode and UpdateUI shows the
 * matching conditions panel and enables or disables the start and end pickers. The start and end
 * check boxes gate their pickers, and hourly mode forces the start box on. The OK handler keeps
 * the form open with DialogResult.None when ValidateSettings fails. The cancel button closes the
 * form through its designer-set DialogResult.Cancel. InitializeComponent places all five mode
 * panels at the same location and size, so only their visibility tells them apart.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public partial class ScheduleDialog : System.Windows.Forms.Form
{
	/// <summary>
	/// Owns the ErrorProvider ep, which is created with it, and is disposed in Dispose.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.DateTimePicker dtStart;
	private System.Windows.Forms.Label lblBegin;
	private System.Windows.Forms.RadioButton radOnce;
	private System.Windows.Forms.RadioButton radOnceDay;
	private System.Windows.Forms.RadioButton radOnceWeek;
	private System.Windows.Forms.RadioButton radOnceMonth;
	private System.Windows.Forms.GroupBox groupBoxRunOnce;
	private System.Windows.Forms.GroupBox groupBoxConditions;
	private System.Windows.Forms.DateTimePicker dtBegin;
	private System.Windows.Forms.Panel panelDaily;
	private System.Windows.Forms.Label lblDays;
	private System.Windows.Forms.Label lblEvery;
	private System.Windows.Forms.TextBox textBoxEvery;
	private System.Windows.Forms.Panel panelWeekly;
	private System.Windows.Forms.Label lblWeekdays;
	private System.Windows.Forms.Label lblEvery1;
	private System.Windows.Forms.TextBox textBoxEvery1;
	private System.Windows.Forms.CheckBox checkSu;
	private System.Windows.Forms.CheckBox checkSa;
	private System.Windows.Forms.CheckBox checkFr;
	private System.Windows.Forms.CheckBox checkTh;
	private System.Windows.Forms.CheckBox checkWe;
	private System.Windows.Forms.CheckBox checkTu;
	private System.Windows.Forms.CheckBox checkMo;
	private System.Windows.Forms.Panel panelMonthly;
	private System.Windows.Forms.Label lblMonths;
	private System.Windows.Forms.CheckedListBox checkedListMonths;
	private System.Windows.Forms.TextBox textBoxDays;
	private System.Windows.Forms.CheckedListBox checkedListDays;
	private System.Windows.Forms.CheckedListBox checkedListWeeks;
	private System.Windows.Forms.GroupBox groupBoxSchEnd;
	private System.Windows.Forms.DateTimePicker dtSchEnd;
	private System.Windows.Forms.CheckBox checkSchEnd;
	private System.Windows.Forms.RadioButton radDayOrder;
	private System.Windows.Forms.RadioButton radDayNumber;
	private System.Windows.Forms.CheckBox checkStart;
	private System.Windows.Forms.RadioButton radHourly;
	private System.Windows.Forms.Panel panelHourly;
	private System.Windows.Forms.ComboBox comboTimeUnit;
	private System.Windows.Forms.Label lblAfter;
	private System.Windows.Forms.TextBox textBoxIn;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.Button button2;
	/// <summary>
	/// Puts an error icon next to checkStart when hourly mode refuses to let the box be cleared.
	/// </summary>
	private System.Windows.Forms.ErrorProvider ep;
	private System.Windows.Forms.Panel panelOnce;
	private System.Windows.Forms.Label lblSchBegin;
	private System.Windows.Forms.DateTimePicker dtSchBegin;

	/// <summary>
	/// Each mode handler only calls UpdateUI. Switching radios raises CheckedChanged on both the
	/// old and the new button, so the last pass sees the final state.
	/// </summary>
	private void radOnce_CheckedChanged(object sender, System.EventArgs e)
	{
		this.UpdateUI();
	}

	private void radOnceDay_CheckedChanged(object sender, System.EventArgs e)
	{
		this.UpdateUI();
	}

	private void radOnceWeek_CheckedChanged(object sender, System.EventArgs e)
	{
		this.UpdateUI();
	}

	private void radOnceMonth_CheckedChanged(object sender, System.EventArgs e)
	{
		this.UpdateUI();
	}
    private void radHourly_CheckedChanged(object sender, System.EventArgs e)
    {
        this.UpdateUI();
        ep.SetError(checkStart, StringDecoder.Decode(""));
    }

	/// <summary>
	/// Example: choosing Hourly shows panelHourly, hides the others and sets checkStart. That
	/// raises checkStart_CheckedChanged before dtStart.Enabled is computed here.
	/// </summary>
	private void UpdateUI()
	{
		panelOnce.Visible = radOnce.Checked;
		panelDaily.Visible = radOnceDay.Checked;
		panelWeekly.Visible = radOnceWeek.Checked;
		panelMonthly.Visible = radOnceMonth.Checked;
        panelHourly.Visible = radHourly.Checked;

        // Forcing checkStart on must come before dtStart.Enabled is computed below, so the picker is
        // enabled in the same pass.
        if(radHourly.Checked) 
        {
            checkStart.Checked = true;
        }
		
		// Once mode disables both boxes, so their pickers stay off whatever their checked state.
		// For example, with checkSchEnd checked, dtSchEnd.Enabled is false && true, which gives
		// false.
		checkStart.Enabled = !radOnce.Checked;
		dtStart.Enabled = checkStart.Enabled && checkStart.Checked;
		
		checkSchEnd.Enabled = !radOnce.Checked;
		dtSchEnd.Enabled = checkSchEnd.Enabled && checkSchEnd.Checked;
	}

	/// <summary>
	/// Both day-mode handlers run the same assignments, so either event leaves textBoxDays enabled
	/// only for day numbers and both lists enabled only for day order.
	/// </summary>
	private void radDayNumber_CheckedChanged(object sender, System.EventArgs e)
	{
		this.textBoxDays.Enabled = this.radDayNumber.Checked;
		this.checkedListWeeks.Enabled = radDayOrder.Checked;
		this.checkedListDays.Enabled = radDayOrder.Checked;
	}

	private void radDayOrder_CheckedChanged(object sender, System.EventArgs e)
	{
		this.textBoxDays.Enabled = this.radDayNumber.Checked;
		this.checkedListWeeks.Enabled = radDayOrder.Checked;
		this.checkedListDays.Enabled = radDayOrder.Checked;
	}


	private void checkSchEnd_CheckedChanged(object sender, System.EventArgs e)
	{
		// Reads only the box's checked state, not checkSchEnd.Enabled as UpdateUI does.
		this.dtSchEnd.Enabled = checkSchEnd.Checked;
	}

	private void checkStart_CheckedChanged(object sender, System.EventArgs e)
	{
        // While radHourly is checked, the start-on box cannot be cleared. Re-checking it
        // raises this handler again with Checked true, so the branch is skipped and the picker is
        // enabled.
        if (radHourly.Checked && !checkStart.Checked)
        {
            ep.SetError(checkStart, StringDecoder.Decode("ᒼᓝᓊᓛᓝᒉᓍᓊᓝᓎᒉᓒᓜᒉᓖᓊᓗᓍᓊᓝᓘᓛᓢᒉᓏᓘᓛᒉᒱᓘᓞᓛᓕᓢᒉᓜᓌᓑᓎᓍᓞᓕᓎ"));
            checkStart.Checked = true;
        }
		// In hourly mode Checked is true again by this point, so the picker ends up enabled.
		dtStart.Enabled = checkStart.Checked;
	}

	/// <summary>
	/// button2 has no DialogResult of its own, so only this handler closes the form with OK.
	/// </summary>
	private void button2_Click(object sender, System.EventArgs e)
	{
		if(ValidateSettings() == false)
		{
			// None cancels the close, which leaves the form open so the user can correct the
			// settings.
			this.DialogResult = DialogResult.None;
			return;
		}
		this.DialogResult = DialogResult.OK;
	}
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
	/// <summary>
	/// Layout is suspended on every container until all children are added. dtStart, dtSchEnd,
	/// textBoxDays and both day lists start disabled, and every mode panel starts hidden.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleDialog));
		this.dtStart = new System.Windows.Forms.DateTimePicker();
		this.lblBegin = new System.Windows.Forms.Label();
		this.radOnce = new System.Windows.Forms.RadioButton();
		this.radOnceDay = new System.Windows.Forms.RadioButton();
		this.radOnceWeek = new System.Windows.Forms.RadioButton();
		this.radOnceMonth = new System.Windows.Forms.RadioButton();
		this.groupBoxRunOnce = new System.Windows.Forms.GroupBox();
		this.radHourly = new System.Windows.Forms.RadioButton();
		this.groupBoxConditions = new System.Windows.Forms.GroupBox();
		this.dtBegin = new System.Windows.Forms.DateTimePicker();
		this.panelMonthly = new System.Windows.Forms.Panel();
		this.radDayOrder = new System.Windows.Forms.RadioButton();
		this.radDayNumber = new System.Windows.Forms.RadioButton();
		this.checkedListDays = new System.Windows.Forms.CheckedListBox();
		this.checkedListWeeks = new System.Windows.Forms.CheckedListBox();
		this.textBoxDays = new System.Windows.Forms.TextBox();
		this.checkedListMonths = new System.Windows.Forms.CheckedListBox();
		this.lblMonths = new System.Windows.Forms.Label();
		this.panelWeekly = new System.Windows.Forms.Panel();
		this.checkSu = new System.Windows.Forms.CheckBox();
		this.checkSa = new System.Windows.Forms.CheckBox();
		this.checkFr = new System.Windows.Forms.CheckBox();
		this.checkTh = new System.Windows.Forms.CheckBox();
		this.checkWe = new System.Windows.Forms.CheckBox();
		this.checkTu = new System.Windows.Forms.CheckBox();
		this.checkMo = new System.Windows.Forms.CheckBox();
		this.lblWeekdays = new System.Windows.Forms.Label();
		this.lblEvery1 = new System.Windows.Forms.Label();
		this.textBoxEvery1 = new System.Windows.Forms.TextBox();
		this.panelHourly = new System.Windows.Forms.Panel();
		this.comboTimeUnit = new System.Windows.Forms.ComboBox();
		this.lblAfter = new System.Windows.Forms.Label();
		this.textBoxIn = new System.Windows.Forms.TextBox();
		this.panelDaily = new System.Windows.Forms.Panel();
		this.lblDays = new System.Windows.Forms.Label();
		this.lblEvery = new System.Windows.Forms.Label();
		this.textBoxEvery = new System.Windows.Forms.TextBox();
		this.panelOnce = new System.Windows.Forms.Panel();
		this.lblSchBegin = new System.Windows.Forms.Label();
		this.dtSchBegin = new System.Windows.Forms.DateTimePicker();
		this.groupBoxSchEnd = new System.Windows.Forms.GroupBox();
		this.checkStart = new System.Windows.Forms.CheckBox();
		this.dtSchEnd = new System.Windows.Forms.DateTimePicker();
		this.checkSchEnd = new System.Windows.Forms.CheckBox();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.ep = new System.Windows.Forms.ErrorProvider(this.components);
		this.groupBoxRunOnce.SuspendLayout();
		this.groupBoxConditions.SuspendLayout();
		this.panelMonthly.SuspendLayout();
		this.panelWeekly.SuspendLayout();
		this.panelHourly.SuspendLayout();
		this.panelDaily.SuspendLayout();
		this.panelOnce.SuspendLayout();
		this.groupBoxSchEnd.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
		this.SuspendLayout();
		// 
		// dtStart
		// 
		this.dtStart.CustomFormat = StringDecoder.Decode("ᓍᓍᓍᓍᒕᒉᒶᒶᒶᒶᒉᓍᓍᒕᒉᓢᓢᓢᓢᒉᓑᒣᓖᓖᒉᓝᓝ");
		this.dtStart.Enabled = false;
		this.dtStart.Location = new System.Drawing.Point(153, 26);
		this.dtStart.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
		this.dtStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dtStart.Name = StringDecoder.Decode("ᓜᓝᓊᓛᓝᒭᓊᓝᓎᒭᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛ");
		this.dtStart.Size = new System.Drawing.Size(317, 22);
		this.dtStart.TabIndex = 1;
		this.dtStart.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
		// 
		// lblBegin
		// 
		this.lblBegin.AutoSize = true;
		this.lblBegin.Location = new System.Drawing.Point(15, 31);
		this.lblBegin.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
		this.lblBegin.Size = new System.Drawing.Size(72, 17);
		this.lblBegin.TabIndex = 0;
		this.lblBegin.Text = StringDecoder.Decode("ᒼᓝᓊᓛᓝᒉᓝᓒᓖᓎᒣ");
		// 
		// radOnce
		// 
		this.radOnce.AutoSize = true;
		this.radOnce.Location = new System.Drawing.Point(16, 31);
		this.radOnce.Name = StringDecoder.Decode("ᓘᓗᓎᒽᓒᓖᓎᒻᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗ");
		this.radOnce.Size = new System.Drawing.Size(86, 21);
		this.radOnce.TabIndex = 0;
		this.radOnce.TabStop = true;
		this.radOnce.Text = StringDecoder.Decode("ᒸᓗᓎᒉᓝᓒᓖᓎ");
		this.radOnce.UseVisualStyleBackColor = true;
		this.radOnce.CheckedChanged += new System.EventHandler(this.radOnce_CheckedChanged);
		// 
		// radOnceDay
		// 
		this.radOnceDay.AutoSize = true;
		this.radOnceDay.Location = new System.Drawing.Point(16, 111);
		this.radOnceDay.Name = StringDecoder.Decode("ᓍᓊᓒᓕᓢᒻᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗ");
		this.radOnceDay.Size = new System.Drawing.Size(60, 21);
		this.radOnceDay.TabIndex = 2;
		this.radOnceDay.TabStop = true;
		this.radOnceDay.Text = StringDecoder.Decode("ᒭᓊᓒᓕᓢ");
		this.radOnceDay.UseVisualStyleBackColor = true;
		this.radOnceDay.CheckedChanged += new System.EventHandler(this.radOnceDay_CheckedChanged);
		// 
		// radOnceWeek
		// 
		this.radOnceWeek.AutoSize = true;
		this.radOnceWeek.Location = new System.Drawing.Point(16, 151);
		this.radOnceWeek.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒻᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗ");
		this.radOnceWeek.Size = new System.Drawing.Size(75, 21);
		this.radOnceWeek.TabIndex = 3;
		this.radOnceWeek.TabStop = true;
		this.radOnceWeek.Text = StringDecoder.Decode("ᓀᓎᓎᓔᓕᓢ");
		this.radOnceWeek.UseVisualStyleBackColor = true;
		this.radOnceWeek.CheckedChanged += new System.EventHandler(this.radOnceWeek_CheckedChanged);
		// 
		// radOnceMonth
		// 
		this.radOnceMonth.AutoSize = true;
		this.radOnceMonth.Location = new System.Drawing.Point(16, 191);
		this.radOnceMonth.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒻᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗ");
		this.radOnceMonth.Size = new System.Drawing.Size(78, 21);
		this.radOnceMonth.TabIndex = 4;
		this.radOnceMonth.TabStop = true;
		this.radOnceMonth.Text = StringDecoder.Decode("ᒶᓘᓗᓝᓑᓕᓢ");
		this.radOnceMonth.UseVisualStyleBackColor = true;
		this.radOnceMonth.CheckedChanged += new System.EventHandler(this.radOnceMonth_CheckedChanged);
		// 
		// groupBoxRunOnce
		// 
		this.groupBoxRunOnce.Controls.Add(this.radHourly);
		this.groupBoxRunOnce.Controls.Add(this.radOnceDay);
		this.groupBoxRunOnce.Controls.Add(this.radOnceMonth);
		this.groupBoxRunOnce.Controls.Add(this.radOnce);
		this.groupBoxRunOnce.Controls.Add(this.radOnceWeek);
		this.groupBoxRunOnce.Location = new System.Drawing.Point(12, 12);
		this.groupBoxRunOnce.Name = StringDecoder.Decode("ᓜᓌᓑᓎᓍᓞᓕᓎᒰᓛᓘᓞᓙᒫᓘᓡ");
		this.groupBoxRunOnce.Size = new System.Drawing.Size(128, 294);
		this.groupBoxRunOnce.TabIndex = 0;
		this.groupBoxRunOnce.TabStop = false;
		this.groupBoxRunOnce.Text = StringDecoder.Decode("ᒼᓌᓑᓎᓍᓞᓕᓎ");
        //
        // radHourly
        //
        this.radHourly.AutoSize = true;
        this.radHourly.Location = new System.Drawing.Point(16, 71);
        this.radHourly.Name = StringDecoder.Decode("ᓑᓘᓞᓛᓕᓢᒻᓊᓍᓒᓘᒫᓞᓝᓝᓘᓗ");
        this.radHourly.Size = new System.Drawing.Size(70, 21);
        this.radHourly.TabIndex = 1;
        this.radHourly.TabStop = true;
        this.radHourly.Text = StringDecoder.Decode("ᒱᓘᓞᓛᓕᓢ");
        this.radHourly.UseVisualStyleBackColor = true;
        this.radHourly.CheckedChanged += new System.EventHandler(this.radHourly_CheckedChanged);
		// 
		// groupBoxConditions
		// 
		this.groupBoxConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxConditions.Controls.Add(this.dtBegin);
		this.groupBoxConditions.Controls.Add(this.lblBegin);
		this.groupBoxConditions.Controls.Add(this.panelMonthly);
		this.groupBoxConditions.Controls.Add(this.panelWeekly);
		this.groupBoxConditions.Controls.Add(this.panelHourly);
		this.groupBoxConditions.Controls.Add(this.panelDaily);
		this.groupBoxConditions.Controls.Add(this.panelOnce);
		this.groupBoxConditions.Location = new System.Drawing.Point(147, 12);
		this.groupBoxConditions.Name = StringDecoder.Decode("ᓜᓎᓝᓝᓒᓗᓐᓜᒰᓛᓘᓞᓙᒫᓘᓡ");
		this.groupBoxConditions.Size = new System.Drawing.Size(503, 294);
		this.groupBoxConditions.TabIndex = 1;
		this.groupBoxConditions.TabStop = false;
		this.groupBoxConditions.Text = StringDecoder.Decode("ᒼᓎᓝᓝᓒᓗᓐᓜ");
		// 
		// dtBegin
		// 
		this.dtBegin.CustomFormat = "dd.MM.uuuu HH:mm";
		this.dtBegin.Format = System.Windows.Forms.DateTimePickerFormat.Time;
		this.dtBegin.Location = new System.Drawing.Point(118, 30);
		this.dtBegin.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
		this.dtBegin.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dtBegin.Name = StringDecoder.Decode("ᓛᓞᓗᒽᓒᓖᓎᒭᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛ");
		this.dtBegin.ShowUpDown = true;
		this.dtBegin.Size = new System.Drawing.Size(149, 22);
		this.dtBegin.TabIndex = 1;
		this.dtBegin.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
		// 
		// panelMonthly
		// 
		this.panelMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
		this.panelMonthly.Controls.Add(this.radDayOrder);
		this.panelMonthly.Controls.Add(this.radDayNumber);
		this.panelMonthly.Controls.Add(this.checkedListDays);
		this.panelMonthly.Controls.Add(this.checkedListWeeks);
		this.panelMonthly.Controls.Add(this.textBoxDays);
		this.panelMonthly.Controls.Add(this.checkedListMonths);
		this.panelMonthly.Controls.Add(this.lblMonths);
		this.panelMonthly.Location = new System.Drawing.Point(10, 68);
		this.panelMonthly.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒹᓊᓗᓎᓕ");
		this.panelMonthly.Size = new System.Drawing.Size(487, 216);
		this.panelMonthly.TabIndex = 2;
		this.panelMonthly.Visible = false;
		// 
		// radDayOrder
		// 
		this.radDayOrder.AutoSize = true;
		this.radDayOrder.Location = new System.Drawing.Point(173, 95);
		this.radDayOrder.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒻᓞᓗᒸᓗᒭᓊᓢᒸᓛᓍᓎᓛᓜ");
		this.radDayOrder.Size = new System.Drawing.Size(103, 21);
		this.radDayOrder.TabIndex = 3;
		this.radDayOrder.TabStop = true;
		this.radDayOrder.Text = StringDecoder.Decode("ᒻᓞᓗᒉᓘᓗᒉᓝᓑᓎᒣ");
		this.radDayOrder.UseVisualStyleBackColor = true;
		this.radDayOrder.CheckedChanged += new System.EventHandler(this.radDayOrder_CheckedChanged);
		// 
		// radDayNumber
		// 
		this.radDayNumber.AutoSize = true;
		this.radDayNumber.Location = new System.Drawing.Point(173, 36);
		this.radDayNumber.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒻᓞᓗᒸᓗᒭᓊᓢᒷᓞᓖᓋᓎᓛᓜ");
		this.radDayNumber.Size = new System.Drawing.Size(278, 21);
		this.radDayNumber.TabIndex = 1;
		this.radDayNumber.TabStop = true;
		this.radDayNumber.Text = StringDecoder.Decode("ᒻᓞᓗᒉᓘᓗᒉᓝᓑᓎᒉᓏᓘᓕᓕᓘᓠᓒᓗᓐᒉᓍᓊᓢᓜᒉᓘᓏᒉᓝᓑᓎᒉᓖᓘᓗᓝᓑᒣ");
		this.radDayNumber.UseVisualStyleBackColor = true;
		this.radDayNumber.CheckedChanged += new System.EventHandler(this.radDayNumber_CheckedChanged);
		// 
		// checkedListDays
		// 
		this.checkedListDays.CheckOnClick = true;
		this.checkedListDays.Enabled = false;
		this.checkedListDays.FormattingEnabled = true;
		this.checkedListDays.IntegralHeight = false;
		this.checkedListDays.Items.AddRange(new object[] {
            StringDecoder.Decode("ᒶᓘᓗᓍᓊᓢ"),
            StringDecoder.Decode("ᒽᓞᓎᓜᓍᓊᓢ"),
            StringDecoder.Decode("ᓀᓎᓍᓗᓎᓜᓍᓊᓢ"),
            StringDecoder.Decode("ᒽᓑᓞᓛᓜᓍᓊᓢ"),
            StringDecoder.Decode("ᒯᓛᓒᓍᓊᓢ"),
            StringDecoder.Decode("ᒼᓊᓝᓞᓛᓍᓊᓢ"),
            StringDecoder.Decode("ᒼᓞᓗᓍᓊᓢ")});
		this.checkedListDays.Location = new System.Drawing.Point(305, 122);
		this.checkedListDays.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒼᓙᓎᓌᓒᓏᓒᓌᒭᓊᓢᓜᒛᒬᓑᓎᓌᓔᓎᓍᒵᓒᓜᓝᒫᓘᓡ");
		this.checkedListDays.Size = new System.Drawing.Size(163, 88);
		this.checkedListDays.TabIndex = 5;
		// 
		// checkedListWeeks
		// 
		this.checkedListWeeks.CheckOnClick = true;
		this.checkedListWeeks.Enabled = false;
		this.checkedListWeeks.FormattingEnabled = true;
		this.checkedListWeeks.IntegralHeight = false;
		this.checkedListWeeks.Items.AddRange(new object[] {
            StringDecoder.Decode("ᒯᓒᓛᓜᓝ"),
            StringDecoder.Decode("ᒼᓎᓌᓘᓗᓍ"),
            StringDecoder.Decode("ᒽᓑᓒᓛᓍ"),
            StringDecoder.Decode("ᒯᓘᓞᓛᓝᓑ"),
            StringDecoder.Decode("ᒵᓊᓜᓝ")});
		this.checkedListWeeks.Location = new System.Drawing.Point(173, 122);
		this.checkedListWeeks.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒼᓙᓎᓌᓒᓏᓒᓌᒭᓊᓢᓜᒚᒬᓑᓎᓌᓔᓎᓍᒵᓒᓜᓝᒫᓘᓡ");
		this.checkedListWeeks.Size = new System.Drawing.Size(117, 88);
		this.checkedListWeeks.TabIndex = 4;
		// 
		// textBoxDays
		// 
		this.textBoxDays.Enabled = false;
		this.textBoxDays.Location = new System.Drawing.Point(173, 65);
		this.textBoxDays.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒭᓊᓢᓜᒽᓎᓡᓝᒫᓘᓡ");
		this.textBoxDays.Size = new System.Drawing.Size(273, 22);
		this.textBoxDays.TabIndex = 2;
		// 
		// checkedListMonths
		// 
		this.checkedListMonths.CheckOnClick = true;
		this.checkedListMonths.FormattingEnabled = true;
		this.checkedListMonths.IntegralHeight = false;
		this.checkedListMonths.Items.AddRange(new object[] {
            StringDecoder.Decode("ᒳᓊᓗᓞᓊᓛᓢ"),
            StringDecoder.Decode("ᒯᓎᓋᓛᓞᓊᓛᓢ"),
            StringDecoder.Decode("ᒶᓊᓛᓌᓑ"),
            StringDecoder.Decode("ᒪᓙᓛᓒᓕ"),
            StringDecoder.Decode("ᒶᓊᓢ"),
            StringDecoder.Decode("ᒳᓞᓗᓎ"),
            StringDecoder.Decode("ᒳᓞᓕᓢ"),
            StringDecoder.Decode("ᒪᓞᓐᓞᓜᓝ"),
            StringDecoder.Decode("ᒼᓎᓙᓝᓎᓖᓋᓎᓛ"),
            StringDecoder.Decode("ᒸᓌᓝᓘᓋᓎᓛ"),
            StringDecoder.Decode("ᒷᓘᓟᓎᓖᓋᓎᓛ"),
            StringDecoder.Decode("ᒭᓎᓌᓎᓖᓋᓎᓛ")});
		this.checkedListMonths.Location = new System.Drawing.Point(11, 36);
		this.checkedListMonths.Name = StringDecoder.Decode("ᓖᓘᓗᓝᓑᓕᓢᒶᓘᓗᓝᓑᓜᒬᓑᓎᓌᓔᓎᓍᒵᓒᓜᓝᒫᓘᓡ");
		this.checkedListMonths.Size = new System.Drawing.Size(142, 174);
		this.checkedListMonths.TabIndex = 0;
		// 
		// lblMonths
		// 
		this.lblMonths.AutoSize = true;
		this.lblMonths.Location = new System.Drawing.Point(8, 8);
		this.lblMonths.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒠ");
		this.lblMonths.Size = new System.Drawing.Size(58, 17);
		this.lblMonths.TabIndex = 0;
		this.lblMonths.Text = StringDecoder.Decode("ᒶᓘᓗᓝᓑᓜᒣ");
		// 
		// panelWeekly
		// 
		this.panelWeekly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
		this.panelWeekly.Controls.Add(this.checkSu);
		this.panelWeekly.Controls.Add(this.checkSa);
		this.panelWeekly.Controls.Add(this.checkFr);
		this.panelWeekly.Controls.Add(this.checkTh);
		this.panelWeekly.Controls.Add(this.checkWe);
		this.panelWeekly.Controls.Add(this.checkTu);
		this.panelWeekly.Controls.Add(this.checkMo);
		this.panelWeekly.Controls.Add(this.lblWeekdays);
		this.panelWeekly.Controls.Add(this.lblEvery1);
		this.panelWeekly.Controls.Add(this.textBoxEvery1);
		this.panelWeekly.Location = new System.Drawing.Point(10, 68);
		this.panelWeekly.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒹᓊᓗᓎᓕ");
		this.panelWeekly.Size = new System.Drawing.Size(487, 216);
		this.panelWeekly.TabIndex = 11;
		this.panelWeekly.Visible = false;
		// 
		// checkSu
		// 
		this.checkSu.AutoSize = true;
		this.checkSu.Location = new System.Drawing.Point(11, 123);
		this.checkSu.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒼᓞᓗᓍᓊᓢᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkSu.Size = new System.Drawing.Size(78, 21);
		this.checkSu.TabIndex = 8;
		this.checkSu.Text = StringDecoder.Decode("ᒼᓞᓗᓍᓊᓢ");
		this.checkSu.UseVisualStyleBackColor = true;
		// 
		// checkSa
		// 
		this.checkSa.AutoSize = true;
		this.checkSa.Location = new System.Drawing.Point(284, 88);
		this.checkSa.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒼᓊᓝᓞᓛᓍᓊᓢᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkSa.Size = new System.Drawing.Size(87, 21);
		this.checkSa.TabIndex = 7;
		this.checkSa.Text = StringDecoder.Decode("ᒼᓊᓝᓞᓛᓍᓊᓢ");
		this.checkSa.UseVisualStyleBackColor = true;
		// 
		// checkFr
		// 
		this.checkFr.AutoSize = true;
		this.checkFr.Location = new System.Drawing.Point(146, 88);
		this.checkFr.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒯᓛᓒᓍᓊᓢᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkFr.Size = new System.Drawing.Size(69, 21);
		this.checkFr.TabIndex = 6;
		this.checkFr.Text = StringDecoder.Decode("ᒯᓛᓒᓍᓊᓢ");
		this.checkFr.UseVisualStyleBackColor = true;
		// 
		// checkTh
		// 
		this.checkTh.AutoSize = true;
		this.checkTh.Location = new System.Drawing.Point(11, 88);
		this.checkTh.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒽᓑᓞᓛᓜᓍᓊᓢᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkTh.Size = new System.Drawing.Size(90, 21);
		this.checkTh.TabIndex = 5;
		this.checkTh.Text = StringDecoder.Decode("ᒽᓑᓞᓛᓜᓍᓊᓢ");
		this.checkTh.UseVisualStyleBackColor = true;
		// 
		// checkWe
		// 
		this.checkWe.AutoSize = true;
		this.checkWe.Location = new System.Drawing.Point(284, 53);
		this.checkWe.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᓀᓎᓍᓗᓎᓜᓍᓊᓢᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkWe.Size = new System.Drawing.Size(105, 21);
		this.checkWe.TabIndex = 4;
		this.checkWe.Text = StringDecoder.Decode("ᓀᓎᓍᓗᓎᓜᓍᓊᓢ");
		this.checkWe.UseVisualStyleBackColor = true;
		// 
		// checkTu
		// 
		this.checkTu.AutoSize = true;
		this.checkTu.Location = new System.Drawing.Point(146, 53);
		this.checkTu.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒽᓞᓎᓜᓍᓊᓢᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkTu.Size = new System.Drawing.Size(85, 21);
		this.checkTu.TabIndex = 3;
		this.checkTu.Text = StringDecoder.Decode("ᒽᓞᓎᓜᓍᓊᓢ");
		this.checkTu.UseVisualStyleBackColor = true;
		// 
		// checkMo
		// 
		this.checkMo.AutoSize = true;
		this.checkMo.Location = new System.Drawing.Point(11, 53);
		this.checkMo.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒶᓘᓗᓍᓊᓢᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkMo.Size = new System.Drawing.Size(80, 21);
		this.checkMo.TabIndex = 2;
		this.checkMo.Text = StringDecoder.Decode("ᒶᓘᓗᓍᓊᓢ");
		this.checkMo.UseVisualStyleBackColor = true;
		// 
		// lblWeekdays
		// 
		this.lblWeekdays.AutoSize = true;
		this.lblWeekdays.Location = new System.Drawing.Point(219, 13);
		this.lblWeekdays.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
		this.lblWeekdays.Size = new System.Drawing.Size(71, 17);
		this.lblWeekdays.TabIndex = 0;
		this.lblWeekdays.Text = StringDecoder.Decode("ᓠᓎᓎᓔᓜᒉᓘᓗᒣ");
		// 
		// lblEvery1
		// 
		this.lblEvery1.AutoSize = true;
		this.lblEvery1.Location = new System.Drawing.Point(8, 13);
		this.lblEvery1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒞ");
		this.lblEvery1.Size = new System.Drawing.Size(85, 17);
		this.lblEvery1.TabIndex = 0;
        this.lblEvery1.Text = StringDecoder.Decode("ᒻᓎᓌᓞᓛᒉᓎᓟᓎᓛᓢ");
		// 
		// textBoxEvery1
		// 
		this.textBoxEvery1.Location = new System.Drawing.Point(118, 13);
		this.textBoxEvery1.MaxLength = 6;
		this.textBoxEvery1.Name = StringDecoder.Decode("ᓠᓎᓎᓔᓕᓢᒻᓎᓌᓞᓛᓛᓎᓗᓌᓎᒽᓎᓡᓝᒫᓘᓡ");
		this.textBoxEvery1.Size = new System.Drawing.Size(78, 22);
		this.textBoxEvery1.TabIndex = 1;
		this.textBoxEvery1.Text = StringDecoder.Decode("ᒚ");
        // 
        // panelHourly
        // 
        this.panelHourly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
        this.panelHourly.Controls.Add(this.comboTimeUnit);
        this.panelHourly.Controls.Add(this.lblAfter);
        this.panelHourly.Controls.Add(this.textBoxIn);
        this.panelHourly.Location = new System.Drawing.Point(10, 68);
        this.panelHourly.Name = StringDecoder.Decode("ᓑᓘᓞᓛᓕᓢᒹᓊᓗᓎᓕ");
        this.panelHourly.Size = new System.Drawing.Size(487, 216);
        this.panelHourly.TabIndex = 6;
        this.panelHourly.Visible = false;
		// 
		// comboTimeUnit
		// 
		this.comboTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboTimeUnit.FormattingEnabled = true;
		this.comboTimeUnit.Items.AddRange(new object[] {
            StringDecoder.Decode("ᓑᓘᓞᓛᒑᓜᒒ"),
            StringDecoder.Decode("ᓖᓒᓗᓞᓝᓎᒑᓜᒒ")});
		this.comboTimeUnit.Location = new System.Drawing.Point(233, 13);
		this.comboTimeUnit.Name = StringDecoder.Decode("ᓑᓘᓞᓛᓕᓢᒽᓢᓙᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
		this.comboTimeUnit.Size = new System.Drawing.Size(121, 24);
		this.comboTimeUnit.TabIndex = 2;
		// 
		// lblAfter
		// 
		this.lblAfter.AutoSize = true;
		this.lblAfter.Location = new System.Drawing.Point(8, 13);
		this.lblAfter.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒡ");
		this.lblAfter.Size = new System.Drawing.Size(85, 17);
		this.lblAfter.TabIndex = 0;
		this.lblAfter.Text = StringDecoder.Decode("ᒻᓎᓌᓞᓛᒉᓎᓟᓎᓛᓢ");
		// 
		// textBoxIn
		// 
		this.textBoxIn.Location = new System.Drawing.Point(118, 13);
		this.textBoxIn.MaxLength = 6;
		this.textBoxIn.Name = StringDecoder.Decode("ᓑᓘᓞᓛᓕᓢᒻᓎᓌᓞᓛᓛᓎᓗᓌᓎᒽᓎᓡᓝᒫᓘᓡ");
		this.textBoxIn.Size = new System.Drawing.Size(78, 22);
		this.textBoxIn.TabIndex = 1;
		this.textBoxIn.Text = StringDecoder.Decode("ᒚ");
		// 
		// panelDaily
		// 
		this.panelDaily.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.panelDaily.Controls.Add(this.lblDays);
		this.panelDaily.Controls.Add(this.lblEvery);
		this.panelDaily.Controls.Add(this.textBoxEvery);
		this.panelDaily.Location = new System.Drawing.Point(10, 68);
		this.panelDaily.Name = StringDecoder.Decode("ᓍᓊᓒᓕᓢᒹᓊᓗᓎᓕ");
		this.panelDaily.Size = new System.Drawing.Size(487, 216);
		this.panelDaily.TabIndex = 5;
		this.panelDaily.Visible = false;
		// 
		// lblDays
		// 
		this.lblDays.AutoSize = true;
		this.lblDays.Location = new System.Drawing.Point(219, 13);
		this.lblDays.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒝ");
		this.lblDays.Size = new System.Drawing.Size(38, 17);
		this.lblDays.TabIndex = 1;
        this.lblDays.Text = StringDecoder.Decode("ᓍᓊᓢᓜ");
		// 
		// lblEvery
		// 
		this.lblEvery.AutoSize = true;
		this.lblEvery.Location = new System.Drawing.Point(8, 13);
		this.lblEvery.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜ");
		this.lblEvery.Size = new System.Drawing.Size(85, 17);
		this.lblEvery.TabIndex = 0;
		this.lblEvery.Text = StringDecoder.Decode("ᒻᓎᓌᓞᓛᒉᓎᓟᓎᓛᓢ");
		// 
		// textBoxEvery
		// 
		this.textBoxEvery.Location = new System.Drawing.Point(118, 13);
		this.textBoxEvery.MaxLength = 6;
		this.textBoxEvery.Name = StringDecoder.Decode("ᓍᓊᓒᓕᓢᒻᓎᓌᓞᓛᓛᓎᓗᓌᓎᒽᓎᓡᓝᒫᓘᓡ");
		this.textBoxEvery.Size = new System.Drawing.Size(78, 22);
		this.textBoxEvery.TabIndex = 1;
		this.textBoxEvery.Text = StringDecoder.Decode("ᒚ");
		// 
		// panelOnce
		// 
		this.panelOnce.Controls.Add(this.lblSchBegin);
		this.panelOnce.Controls.Add(this.dtSchBegin);
		this.panelOnce.Location = new System.Drawing.Point(10, 68);
		this.panelOnce.Name = StringDecoder.Decode("ᓘᓗᓎᒽᓒᓖᓎᒹᓊᓗᓎᓕ");
		this.panelOnce.Size = new System.Drawing.Size(487, 216);
		this.panelOnce.TabIndex = 0;
		this.panelOnce.Visible = false;
		// 
		// lblSchBegin
		// 
		this.lblSchBegin.AutoSize = true;
		this.lblSchBegin.Location = new System.Drawing.Point(5, 25);
		this.lblSchBegin.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒟ");
		this.lblSchBegin.Size = new System.Drawing.Size(42, 17);
		this.lblSchBegin.TabIndex = 13;
		this.lblSchBegin.Text = StringDecoder.Decode("ᒭᓊᓝᓎᒣ");
		// 
		// dtSchBegin
		// 
		this.dtSchBegin.CustomFormat = StringDecoder.Decode("ᓍᓍᓍᓍᒕᒉᒶᒶᒶᒶᒉᓍᓍᒕᒉᓢᓢᓢᓢᒉᓑᒣᓖᓖᒉᓝᓝ");
		this.dtSchBegin.Location = new System.Drawing.Point(108, 25);
		this.dtSchBegin.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
		this.dtSchBegin.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dtSchBegin.Name = StringDecoder.Decode("ᓘᓗᓎᒽᓒᓖᓎᒭᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛ");
		this.dtSchBegin.Size = new System.Drawing.Size(317, 22);
		this.dtSchBegin.TabIndex = 0;
		this.dtSchBegin.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
		// 
		// groupBoxSchEnd
		// 
		this.groupBoxSchEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxSchEnd.Controls.Add(this.checkStart);
		this.groupBoxSchEnd.Controls.Add(this.dtSchEnd);
		this.groupBoxSchEnd.Controls.Add(this.checkSchEnd);
		this.groupBoxSchEnd.Controls.Add(this.dtStart);
		this.groupBoxSchEnd.Location = new System.Drawing.Point(12, 310);
		this.groupBoxSchEnd.Name = StringDecoder.Decode("ᓊᓍᓟᓊᓗᓌᓎᓍᒰᓛᓘᓞᓙᒫᓘᓡ");
		this.groupBoxSchEnd.Size = new System.Drawing.Size(638, 90);
		this.groupBoxSchEnd.TabIndex = 2;
		this.groupBoxSchEnd.TabStop = false;
		this.groupBoxSchEnd.Text = StringDecoder.Decode("ᒪᓍᓟᓊᓗᓌᓎᓍᒉᓜᓎᓝᓝᓒᓗᓐᓜ");
		// 
		// checkStart
		// 
		this.checkStart.AutoSize = true;
		this.checkStart.Location = new System.Drawing.Point(14, 26);
		this.checkStart.Name = StringDecoder.Decode("ᓜᓝᓊᓛᓝᒸᓗᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkStart.Size = new System.Drawing.Size(84, 21);
		this.checkStart.TabIndex = 0;
		this.checkStart.Text = StringDecoder.Decode("ᒼᓝᓊᓛᓝᒉᓘᓗᒣ");
		this.checkStart.UseVisualStyleBackColor = true;
		this.checkStart.CheckedChanged += new System.EventHandler(this.checkStart_CheckedChanged);
		// 
		// dtSchEnd
		// 
		this.dtSchEnd.CustomFormat = StringDecoder.Decode("ᓍᓍᓍᓍᒕᒉᒶᒶᒶᒶᒉᓍᓍᒕᒉᓢᓢᓢᓢᒉᓑᒣᓖᓖᒉᓝᓝ");
		this.dtSchEnd.Enabled = false;
		this.dtSchEnd.Location = new System.Drawing.Point(153, 58);
		this.dtSchEnd.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
		this.dtSchEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
		this.dtSchEnd.Name = StringDecoder.Decode("ᓎᓡᓙᓒᓛᓎᒭᓊᓝᓎᒭᓊᓝᓎᒽᓒᓖᓎᒹᓒᓌᓔᓎᓛ");
		this.dtSchEnd.Size = new System.Drawing.Size(317, 22);
		this.dtSchEnd.TabIndex = 3;
		this.dtSchEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
		// 
		// checkSchEnd
		// 
		this.checkSchEnd.AutoSize = true;
		this.checkSchEnd.Location = new System.Drawing.Point(14, 58);
		this.checkSchEnd.Name = StringDecoder.Decode("ᓎᓡᓙᓒᓛᓎᒸᓗᒬᓑᓎᓌᓔᒫᓘᓡ");
		this.checkSchEnd.Size = new System.Drawing.Size(93, 21);
		this.checkSchEnd.TabIndex = 2;
		this.checkSchEnd.Text = StringDecoder.Decode("ᒮᓡᓙᓒᓛᓎᒉᓘᓗᒣ");
		this.checkSchEnd.UseVisualStyleBackColor = true;
		this.checkSchEnd.CheckedChanged += new System.EventHandler(this.checkSchEnd_CheckedChanged);
		// 
		// button1
		// 
		this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button1.Location = new System.Drawing.Point(547, 410);
		this.button1.Name = StringDecoder.Decode("ᓌᓊᓗᓌᓎᓕᒫᓞᓝᓝᓘᓗ");
		this.button1.Size = new System.Drawing.Size(103, 29);
		this.button1.TabIndex = 4;
		this.button1.Text = StringDecoder.Decode("ᒬᓊᓗᓌᓎᓕ");
		this.button1.UseVisualStyleBackColor = true;
		// 
		// button2
		// 
		this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.button2.Location = new System.Drawing.Point(425, 410);
		this.button2.Name = StringDecoder.Decode("ᓘᓔᒫᓞᓝᓝᓘᓗ");
		this.button2.Size = new System.Drawing.Size(103, 29);
		this.button2.TabIndex = 3;
		this.button2.Text = StringDecoder.Decode("ᒏᒸᒴ");
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += new System.EventHandler(this.button2_Click);
		// 
		// ep
		// 
		this.ep.ContainerControl = this;
		// 
		// ScheduleDialog
		// 
		this.AcceptButton = this.button2;
		this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.button1;
		this.ClientSize = new System.Drawing.Size(663, 451);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.groupBoxSchEnd);
		this.Controls.Add(this.groupBoxConditions);
		this.Controls.Add(this.groupBoxRunOnce);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.Decode("ᒍᓝᓑᓒᓜᒗᒲᓌᓘᓗ"))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.Decode("ᒪᓍᓍᒼᓌᓑᓎᓍᓞᓕᓎᒯᓘᓛᓖ");
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringDecoder.Decode("ᒼᓌᓑᓎᓍᓞᓕᓎ");
		this.groupBoxRunOnce.ResumeLayout(false);
		this.groupBoxRunOnce.PerformLayout();
		this.groupBoxConditions.ResumeLayout(false);
		this.groupBoxConditions.PerformLayout();
		this.panelMonthly.ResumeLayout(false);
		this.panelMonthly.PerformLayout();
		this.panelWeekly.ResumeLayout(false);
		this.panelWeekly.PerformLayout();
        this.panelHourly.ResumeLayout(false);
        this.panelHourly.PerformLayout();
		this.panelDaily.ResumeLayout(false);
		this.panelDaily.PerformLayout();
		this.panelOnce.ResumeLayout(false);
		this.panelOnce.PerformLayout();
		this.groupBoxSchEnd.ResumeLayout(false);
		this.groupBoxSchEnd.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
		this.ResumeLayout(false);
	}
}
