/*
 * A WinForms user control that edits a ForegroundWindowPropertiesStep through eight pairs of a
 * check box and a combo box. The constructor builds the controls and loads the step's values into
 * them through UpdateContents. It then lists every variable of the container in each combo box.
 * ApplyChanges runs ValidateContents and, only if it passes, writes the control values back into
 * the same step through CopyToTemplate. GetStepTemplateClone writes them into a clone instead and
 * leaves the held step untouched. The CheckedChanged handlers keep each combo box enabled exactly
 * while its check box is checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public class ForegroundWindowPropertiesEditor : UserControl, IStepEditControl
{
  /// <summary>
  /// The step that ApplyChanges edits in place and UpdateContents reads from. The constructor must
  /// receive a non-null step, because UpdateContents dereferences it at once.
  /// </summary>
  private ForegroundWindowPropertiesStep step = null;

  public ForegroundWindowPropertiesEditor( ForegroundWindowPropertiesStep step, IVariableContainer args )
  {
    // This must run before UpdateContents and the loop, which both use controls created here.
    // Every combo box starts disabled, so setting a check box to true later fires its
    // CheckedChanged handler and enables the paired box, while a false value leaves it disabled.
    InitializeComponent();
    this.step = step;
    this.UpdateContents();

    // args must not be null. Each key is added to all eight lists in the order the dictionary
    // enumerates them, and ListItems auto-completion then suggests these names while typing.
    foreach ( string key in args.DefinedVariables.Keys )
    {
      // The key is wrapped on both sides by the same decoded delimiter string.
      string variableName = StringDecoder.Decode( "ᒍ" ) + key + StringDecoder.Decode( "ᒍ" );

      this.subTitleTxt.Items.Add( variableName );
      this.messageTxt.Items.Add( variableName );
      this.toWidthTxt.Items.Add( variableName );
      this.titleTxt.Items.Add( variableName );
      this.widthTxt.Items.Add( variableName );
      this.fromTxt.Items.Add( variableName );
      this.toTxt.Items.Add( variableName );
      this.toHeightTxt.Items.Add( variableName );
    }
  }

  #region IStepEditControl Members

  public UserControl UserControl
  {
    get
    {
      return this;
    }
  }
  public IStep Step
  {
    get
    {
      return this.step;
    }
  }

  public IStep GetStepTemplateClone()
  {
    // The clone is cast back to ForegroundWindowPropertiesStep. The cast throws
    // InvalidCastException if the runtime types differ.
    ForegroundWindowPropertiesStep clone = ( ForegroundWindowPropertiesStep ) this.step.Clone();
    // Values are copied without validation, so a clone can carry empty text for an option whose
    // check box is checked.
    CopyToTemplate( clone );
    return clone;
  }

  public bool ValidateContents()
  {
    bool valid = true;
    // Clearing first removes markers left by an earlier call. Every check below runs without an
    // early return, so all empty required fields are marked in one pass.
    this.errorProvider.Clear();

    if ( this.widthCheckBox.Checked )
    {
      // Only the trimmed text is tested: a checked box with text "  " trims to length 0 and fails.
      // An unchecked box passes even with empty text.
      if ( this.widthTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.widthTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }

    if ( this.subTitleCheckBox.Checked )
    {
      if ( this.subTitleTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.subTitleTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }

    if ( this.messageCheckBox.Checked )
    {
      if ( this.messageTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.messageTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }

    if ( this.titleCheckBox.Checked )
    {
      if ( this.titleTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.titleTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }

    if ( this.fromCheckBox.Checked )
    {
      if ( this.fromTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.fromTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }

    if ( this.toWidthCheckBox.Checked )
    {
      if ( this.toWidthTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.toWidthTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }

    if ( this.toCheckBox.Checked )
    {
      if ( this.toTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.toTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }

    if ( this.toHeightCheckBox.Checked )
    {
      if ( this.toHeightTxt.Text.Trim().Length == 0 )
      {
        errorProvider.SetError( this.toHeightTxt, StringDecoder.Decode( "ᒿᓊᓛᓒᓊᓋᓕᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓛᓎᓚᓞᓒᓛᓎᓍᒊ" ) );
        valid = false;
      }
    }
    return valid;
  }

  /// <summary>
  /// Each check box maps to a boolean property and its combo box text to a string property, pair by
  /// pair. UpdateContents reads the same pairs in reverse, so a change to one mapping must be made
  /// in both. Text is copied untrimmed.
  /// </summary>
  public void CopyToTemplate( ForegroundWindowPropertiesStep theStep )
  {
    theStep.IsEnabled = this.widthCheckBox.Checked;
    theStep.Description = this.widthTxt.Text;

    theStep.OptionBEnabled = this.subTitleCheckBox.Checked;
    theStep.OptionBText = this.subTitleTxt.Text;

    theStep.IsLocked = this.messageCheckBox.Checked;
    theStep.Version = this.messageTxt.Text;

    theStep.IsDirty = this.titleCheckBox.Checked;
    theStep.Caption = this.titleTxt.Text;

    theStep.IsRequired = this.fromCheckBox.Checked;
    theStep.Hint = this.fromTxt.Text;

    theStep.IsOptional = this.toWidthCheckBox.Checked;
    theStep.Group = this.toWidthTxt.Text;

    theStep.IsReadOnly = this.toCheckBox.Checked;
    theStep.Footer = this.toTxt.Text;

    theStep.IsVisible = this.toHeightCheckBox.Checked;
    theStep.Prefix = this.toHeightTxt.Text;
  }

  /// <summary>
  /// On failure the step is left unchanged, and the error markers set by ValidateContents stay
  /// visible.
  /// </summary>
  public bool ApplyChanges()
  {
    bool valid = ValidateContents();
    if ( valid )
    {
      CopyToTemplate( this.step );
    }
    return valid;
  }

  /// <summary>
  /// Forces a content update of the UI controls.
  /// </summary>
  public void UpdateContents()
  {
    // Setting Checked here fires a CheckedChanged handler only when the value actually changes.
    // This relies on the initial disabled state from InitializeComponent to keep the enabled state
    // of each combo box consistent.
    this.widthCheckBox.Checked = this.step.IsEnabled;
    this.widthTxt.Text = this.step.Description;

    this.subTitleCheckBox.Checked = this.step.OptionBEnabled;
    this.subTitleTxt.Text = this.step.OptionBText;

    this.messageCheckBox.Checked = this.step.IsLocked;
    this.messageTxt.Text = this.step.Version;

    this.titleCheckBox.Checked = this.step.IsDirty;
    this.titleTxt.Text = this.step.Caption;

    this.fromCheckBox.Checked = this.step.IsRequired;
    this.fromTxt.Text = this.step.Hint;

    this.toWidthCheckBox.Checked = this.step.IsOptional;
    this.toWidthTxt.Text = this.step.Group;

    this.toCheckBox.Checked = this.step.IsReadOnly;
    this.toTxt.Text = this.step.Footer;

    this.toHeightCheckBox.Checked = this.step.IsVisible;
    this.toHeightTxt.Text = this.step.Prefix;
  }

  #endregion

  #region Event Listeners
  /// <summary>
  /// Enables or disables the text box for the width value.
  /// </summary>
  private void WidthCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    // These handlers are attached in InitializeComponent. A disabled combo box keeps its text, and
    // CopyToTemplate still copies that text, paired with a false flag.
    this.widthTxt.Enabled = this.widthCheckBox.Checked;
  }
  /// <summary>
  /// Enables or disables the text box for the sub-title value.
  /// </summary>
  private void SubTitleCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    this.subTitleTxt.Enabled = this.subTitleCheckBox.Checked;
  }
  /// <summary>
  /// Enables or disables the text box for the message value.
  /// </summary>
  private void MessageCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    this.messageTxt.Enabled = this.messageCheckBox.Checked;
  }
  /// <summary>
  /// Enables or disables the text box for the title value.
  /// </summary>
  private void TitleCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    this.titleTxt.Enabled = this.titleCheckBox.Checked;
  }
  /// <summary>
  /// Enables or disables the text box for the from value.
  /// </summary>
  private void FromCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    this.fromTxt.Enabled = this.fromCheckBox.Checked;
  }
  /// <summary>
  /// Enables or disables the text box for the toWidth value.
  /// </summary>
  private void ToWidthCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    this.toWidthTxt.Enabled = this.toWidthCheckBox.Checked;
  }
  /// <summary>
  /// Enables or disables the text box for the to value.
  /// </summary>
  private void ToCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    this.toTxt.Enabled = this.toCheckBox.Checked;
  }
  /// <summary>
  /// Enables or disables the text box for the toHeight value.
  /// </summary>
  private void ToHeightCheckBox_CheckedChanged( object sender, EventArgs e )
  {
    this.toHeightTxt.Enabled = this.toHeightCheckBox.Checked;
  }
  #endregion

  #region Component Designer generated code
  /// <summary>
  /// This container owns the error provider created in InitializeComponent and is disposed together
  /// with it in Dispose.
  /// </summary>
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.GroupBox mainGroup;
  private System.Windows.Forms.TableLayoutPanel mainTableLayout;
  private System.Windows.Forms.Panel leftPanel;
  private System.Windows.Forms.ComboBox titleTxt;
  private System.Windows.Forms.CheckBox titleCheckBox;
  private System.Windows.Forms.ComboBox messageTxt;
  private System.Windows.Forms.ComboBox subTitleTxt;
  private System.Windows.Forms.ComboBox widthTxt;
  private System.Windows.Forms.CheckBox messageCheckBox;
  private System.Windows.Forms.CheckBox subTitleCheckBox;
  private System.Windows.Forms.CheckBox widthCheckBox;
  private System.Windows.Forms.Panel rightPanel;
  private System.Windows.Forms.ComboBox toHeightTxt;
  private System.Windows.Forms.CheckBox toHeightCheckBox;
  private System.Windows.Forms.ComboBox toTxt;
  private System.Windows.Forms.ComboBox fromTxt;
  private System.Windows.Forms.ComboBox toWidthTxt;
  private System.Windows.Forms.CheckBox fromCheckBox;
  private System.Windows.Forms.CheckBox toWidthCheckBox;
  private System.Windows.Forms.CheckBox toCheckBox;
  private System.Windows.Forms.ErrorProvider errorProvider;

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    // components is null only if InitializeComponent never ran. The null check lets disposal
    // proceed in that case.
    if ( disposing && ( components != null ) )
    {
      components.Dispose();
    }
    base.Dispose( disposing );
  }

  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this.mainGroup = new System.Windows.Forms.GroupBox();
    this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
    this.leftPanel = new System.Windows.Forms.Panel();
    this.titleTxt = new System.Windows.Forms.ComboBox();
    this.titleCheckBox = new System.Windows.Forms.CheckBox();
    this.messageTxt = new System.Windows.Forms.ComboBox();
    this.subTitleTxt = new System.Windows.Forms.ComboBox();
    this.widthTxt = new System.Windows.Forms.ComboBox();
    this.messageCheckBox = new System.Windows.Forms.CheckBox();
    this.subTitleCheckBox = new System.Windows.Forms.CheckBox();
    this.widthCheckBox = new System.Windows.Forms.CheckBox();
    this.rightPanel = new System.Windows.Forms.Panel();
    this.toHeightTxt = new System.Windows.Forms.ComboBox();
    this.toHeightCheckBox = new System.Windows.Forms.CheckBox();
    this.toTxt = new System.Windows.Forms.ComboBox();
    this.fromTxt = new System.Windows.Forms.ComboBox();
    this.toWidthTxt = new System.Windows.Forms.ComboBox();
    this.fromCheckBox = new System.Windows.Forms.CheckBox();
    this.toWidthCheckBox = new System.Windows.Forms.CheckBox();
    this.toCheckBox = new System.Windows.Forms.CheckBox();
    this.errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
    this.mainGroup.SuspendLayout();
    this.mainTableLayout.SuspendLayout();
    this.leftPanel.SuspendLayout();
    this.rightPanel.SuspendLayout();
    ( ( System.ComponentModel.ISupportInitialize ) ( this.errorProvider ) ).BeginInit();
    this.SuspendLayout();
    // 
    // mainGroup
    // 
    this.mainGroup.Controls.Add(this.mainTableLayout);
    this.mainGroup.Dock = System.Windows.Forms.DockStyle.Fill;
    this.mainGroup.Location = new System.Drawing.Point(0, 0);
    this.mainGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.mainGroup.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡ");
    this.mainGroup.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.mainGroup.Size = new System.Drawing.Size(555, 196);
    this.mainGroup.TabIndex = 6;
    this.mainGroup.TabStop = false;
    this.mainGroup.Text = StringDecoder.Decode("ᒻᓎᓊᓍᒉᓝᓑᓎᒉᓏᓘᓕᓕᓘᓠᓒᓗᓐᒉᓙᓛᓘᓙᓎᓛᓝᓒᓎᓜᒉᓘᓏᒉᓝᓑᓎᒉᓏᓘᓛᓎᓐᓛᓘᓞᓗᓍᒉᓠᓒᓗᓍᓘᓠᒉᓊᓗᓍᒉᓠᓛᓒᓝᓎᒉᓝᓑᓎᓖᒉᓒᓗᓝᓘᒉᓟᓊᓛᓒᓊᓋᓕᓎᓜ");
    // 
    // mainTableLayout
    // 
    this.mainTableLayout.ColumnCount = 2;
    this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.mainTableLayout.Controls.Add(this.leftPanel, 0, 0);
    this.mainTableLayout.Controls.Add(this.rightPanel, 1, 0);
    this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
    this.mainTableLayout.Location = new System.Drawing.Point(3, 17);
    this.mainTableLayout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.mainTableLayout.Name = StringDecoder.Decode("ᓝᓊᓋᓕᓎᒵᓊᓢᓘᓞᓝᒹᓊᓗᓎᓕᒛ");
    this.mainTableLayout.RowCount = 1;
    this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 383F));
    this.mainTableLayout.Size = new System.Drawing.Size(549, 177);
    this.mainTableLayout.TabIndex = 0;
    // 
    // leftPanel
    // 
    this.leftPanel.Controls.Add(this.titleTxt);
    this.leftPanel.Controls.Add(this.titleCheckBox);
    this.leftPanel.Controls.Add(this.messageTxt);
    this.leftPanel.Controls.Add(this.subTitleTxt);
    this.leftPanel.Controls.Add(this.widthTxt);
    this.leftPanel.Controls.Add(this.messageCheckBox);
    this.leftPanel.Controls.Add(this.subTitleCheckBox);
    this.leftPanel.Controls.Add(this.widthCheckBox);
    this.leftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.leftPanel.Location = new System.Drawing.Point(3, 2);
    this.leftPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.leftPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒝ");
    this.leftPanel.Size = new System.Drawing.Size(268, 173);
    this.leftPanel.TabIndex = 0;
    // 
    // titleTxt
    // 
    this.titleTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.titleTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.titleTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.titleTxt.Enabled = false;
    this.titleTxt.FormattingEnabled = true;
    this.titleTxt.Location = new System.Drawing.Point(123, 129);
    this.titleTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.titleTxt.Name = StringDecoder.Decode("ᓐᓎᓝᒹᓛᓘᓌᓎᓜᓜᒲᓍᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.titleTxt.Size = new System.Drawing.Size(111, 24);
    this.titleTxt.TabIndex = 7;
    // 
    // titleCheckBox
    // 
    this.titleCheckBox.AutoSize = true;
    this.titleCheckBox.Location = new System.Drawing.Point(4, 129);
    this.titleCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.titleCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᒹᓛᓘᓌᓎᓜᓜᒲᓍᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.titleCheckBox.Size = new System.Drawing.Size(102, 21);
    this.titleCheckBox.TabIndex = 6;
    this.titleCheckBox.Text = StringDecoder.Decode("ᒹᓛᓘᓌᓎᓜᓜᒉᒲᒭᒣ");
    this.titleCheckBox.UseVisualStyleBackColor = true;
    this.titleCheckBox.CheckedChanged += new System.EventHandler(this.TitleCheckBox_CheckedChanged);
    // 
    // messageTxt
    // 
    this.messageTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.messageTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.messageTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.messageTxt.Enabled = false;
    this.messageTxt.FormattingEnabled = true;
    this.messageTxt.Location = new System.Drawing.Point(123, 92);
    this.messageTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.messageTxt.Name = StringDecoder.Decode("ᓐᓎᓝᒱᓊᓗᓍᓕᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.messageTxt.Size = new System.Drawing.Size(111, 24);
    this.messageTxt.TabIndex = 5;
    // 
    // subTitleTxt
    // 
    this.subTitleTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.subTitleTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.subTitleTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.subTitleTxt.Enabled = false;
    this.subTitleTxt.FormattingEnabled = true;
    this.subTitleTxt.Location = new System.Drawing.Point(123, 54);
    this.subTitleTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.subTitleTxt.Name = StringDecoder.Decode("ᓐᓎᓝᒬᓕᓊᓜᓜᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.subTitleTxt.Size = new System.Drawing.Size(111, 24);
    this.subTitleTxt.TabIndex = 3;
    // 
    // widthTxt
    // 
    this.widthTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.widthTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.widthTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.widthTxt.Enabled = false;
    this.widthTxt.FormattingEnabled = true;
    this.widthTxt.Location = new System.Drawing.Point(123, 16);
    this.widthTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.widthTxt.Name = StringDecoder.Decode("ᓐᓎᓝᒽᓒᓝᓕᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.widthTxt.Size = new System.Drawing.Size(111, 24);
    this.widthTxt.TabIndex = 1;
    // 
    // messageCheckBox
    // 
    this.messageCheckBox.AutoSize = true;
    this.messageCheckBox.Location = new System.Drawing.Point(4, 92);
    this.messageCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.messageCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᒱᓊᓗᓍᓕᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.messageCheckBox.Size = new System.Drawing.Size(79, 21);
    this.messageCheckBox.TabIndex = 4;
    this.messageCheckBox.Text = StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒣ");
    this.messageCheckBox.UseVisualStyleBackColor = true;
    this.messageCheckBox.CheckedChanged += new System.EventHandler(this.MessageCheckBox_CheckedChanged);
    // 
    // subTitleCheckBox
    // 
    this.subTitleCheckBox.AutoSize = true;
    this.subTitleCheckBox.Location = new System.Drawing.Point(4, 54);
    this.subTitleCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.subTitleCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᒬᓕᓊᓜᓜᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.subTitleCheckBox.Size = new System.Drawing.Size(68, 21);
    this.subTitleCheckBox.TabIndex = 2;
    this.subTitleCheckBox.Text = StringDecoder.Decode("ᒬᓕᓊᓜᓜᒣ");
    this.subTitleCheckBox.UseVisualStyleBackColor = true;
    this.subTitleCheckBox.CheckedChanged += new System.EventHandler(this.SubTitleCheckBox_CheckedChanged);
    // 
    // widthCheckBox
    // 
    this.widthCheckBox.AutoSize = true;
    this.widthCheckBox.Location = new System.Drawing.Point(4, 16);
    this.widthCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.widthCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᒽᓒᓝᓕᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.widthCheckBox.Size = new System.Drawing.Size(61, 21);
    this.widthCheckBox.TabIndex = 0;
    this.widthCheckBox.Text = StringDecoder.Decode("ᒽᓒᓝᓕᓎᒣ");
    this.widthCheckBox.UseVisualStyleBackColor = true;
    this.widthCheckBox.CheckedChanged += new System.EventHandler(this.WidthCheckBox_CheckedChanged);
    // 
    // rightPanel
    // 
    this.rightPanel.Controls.Add(this.toHeightTxt);
    this.rightPanel.Controls.Add(this.toHeightCheckBox);
    this.rightPanel.Controls.Add(this.toTxt);
    this.rightPanel.Controls.Add(this.fromTxt);
    this.rightPanel.Controls.Add(this.toWidthTxt);
    this.rightPanel.Controls.Add(this.fromCheckBox);
    this.rightPanel.Controls.Add(this.toWidthCheckBox);
    this.rightPanel.Controls.Add(this.toCheckBox);
    this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.rightPanel.Location = new System.Drawing.Point(277, 2);
    this.rightPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.rightPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒞ");
    this.rightPanel.Size = new System.Drawing.Size(269, 173);
    this.rightPanel.TabIndex = 1;
    // 
    // toHeightTxt
    // 
    this.toHeightTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.toHeightTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.toHeightTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.toHeightTxt.Enabled = false;
    this.toHeightTxt.FormattingEnabled = true;
    this.toHeightTxt.Location = new System.Drawing.Point(123, 129);
    this.toHeightTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.toHeightTxt.Name = StringDecoder.Decode("ᓐᓎᓝᓂᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.toHeightTxt.Size = new System.Drawing.Size(111, 24);
    this.toHeightTxt.TabIndex = 7;
    // 
    // toHeightCheckBox
    // 
    this.toHeightCheckBox.AutoSize = true;
    this.toHeightCheckBox.Location = new System.Drawing.Point(4, 129);
    this.toHeightCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.toHeightCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᓂᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.toHeightCheckBox.Size = new System.Drawing.Size(81, 21);
    this.toHeightCheckBox.TabIndex = 6;
    this.toHeightCheckBox.Text = StringDecoder.Decode("ᓂᒉᒬᓘᓘᓛᒗᒣ");
    this.toHeightCheckBox.UseVisualStyleBackColor = true;
    this.toHeightCheckBox.CheckedChanged += new System.EventHandler(this.ToHeightCheckBox_CheckedChanged);
    // 
    // toTxt
    // 
    this.toTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.toTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.toTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.toTxt.Enabled = false;
    this.toTxt.FormattingEnabled = true;
    this.toTxt.Location = new System.Drawing.Point(123, 92);
    this.toTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.toTxt.Name = StringDecoder.Decode("ᓐᓎᓝᓁᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.toTxt.Size = new System.Drawing.Size(111, 24);
    this.toTxt.TabIndex = 5;
    // 
    // fromTxt
    // 
    this.fromTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.fromTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.fromTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.fromTxt.Enabled = false;
    this.fromTxt.FormattingEnabled = true;
    this.fromTxt.Location = new System.Drawing.Point(123, 16);
    this.fromTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.fromTxt.Name = StringDecoder.Decode("ᓐᓎᓝᓀᓒᓍᓝᓑᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.fromTxt.Size = new System.Drawing.Size(111, 24);
    this.fromTxt.TabIndex = 1;
    // 
    // toWidthTxt
    // 
    this.toWidthTxt.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
          | System.Windows.Forms.AnchorStyles.Right ) ) );
    this.toWidthTxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
    this.toWidthTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
    this.toWidthTxt.Enabled = false;
    this.toWidthTxt.FormattingEnabled = true;
    this.toWidthTxt.Location = new System.Drawing.Point(123, 54);
    this.toWidthTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.toWidthTxt.Name = StringDecoder.Decode("ᓐᓎᓝᒱᓎᓒᓐᓑᓝᒬᓘᓖᓋᓘᒫᓘᓡ");
    this.toWidthTxt.Size = new System.Drawing.Size(111, 24);
    this.toWidthTxt.TabIndex = 3;
    // 
    // fromCheckBox
    // 
    this.fromCheckBox.AutoSize = true;
    this.fromCheckBox.Location = new System.Drawing.Point(4, 16);
    this.fromCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.fromCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᓀᓒᓍᓝᓑᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.fromCheckBox.Size = new System.Drawing.Size(70, 21);
    this.fromCheckBox.TabIndex = 0;
    this.fromCheckBox.Text = StringDecoder.Decode("ᓀᓒᓍᓝᓑᒣ");
    this.fromCheckBox.UseVisualStyleBackColor = true;
    this.fromCheckBox.CheckedChanged += new System.EventHandler(this.FromCheckBox_CheckedChanged);
    // 
    // toWidthCheckBox
    // 
    this.toWidthCheckBox.AutoSize = true;
    this.toWidthCheckBox.Location = new System.Drawing.Point(4, 54);
    this.toWidthCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.toWidthCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᒱᓎᓒᓐᓑᓝᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.toWidthCheckBox.Size = new System.Drawing.Size(75, 21);
    this.toWidthCheckBox.TabIndex = 2;
    this.toWidthCheckBox.Text = StringDecoder.Decode("ᒱᓎᓒᓐᓑᓝᒣ");
    this.toWidthCheckBox.UseVisualStyleBackColor = true;
    this.toWidthCheckBox.CheckedChanged += new System.EventHandler(this.ToWidthCheckBox_CheckedChanged);
    // 
    // toCheckBox
    // 
    this.toCheckBox.AutoSize = true;
    this.toCheckBox.Location = new System.Drawing.Point(4, 92);
    this.toCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.toCheckBox.Name = StringDecoder.Decode("ᓐᓎᓝᓁᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒬᓑᓎᓌᓔᒫᓘᓡ");
    this.toCheckBox.Size = new System.Drawing.Size(81, 21);
    this.toCheckBox.TabIndex = 4;
    this.toCheckBox.Text = StringDecoder.Decode("ᓁᒉᒬᓘᓘᓛᒗᒣ");
    this.toCheckBox.UseVisualStyleBackColor = true;
    this.toCheckBox.CheckedChanged += new System.EventHandler(this.ToCheckBox_CheckedChanged);
    // 
    // errorProvider
    // 
    this.errorProvider.ContainerControl = this;
    // 
    // ForegroundWindowPropertiesEditor
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.AutoScroll = true;
    this.Controls.Add(this.mainGroup);
    this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.Name = StringDecoder.Decode("ᒰᓎᓝᒯᓘᓛᓎᓐᓛᓘᓞᓍᓀᓒᓗᓍᓘᓠᒬᓘᓗᓝᓛᓘᓕ");
    this.Size = new System.Drawing.Size(555, 196);
    this.mainGroup.ResumeLayout(false);
    this.mainTableLayout.ResumeLayout(false);
    this.leftPanel.ResumeLayout(false);
    this.leftPanel.PerformLayout();
    this.rightPanel.ResumeLayout(false);
    this.rightPanel.PerformLayout();
    ( ( System.ComponentModel.ISupportInitialize ) ( this.errorProvider ) ).EndInit();
    this.ResumeLayout(false);
  }
  #endregion
}
