using System.ComponentModel;
using System.Windows.Forms;

public partial class RegexReplaceStepEditor
{
    private readonly RegexReplaceStep step;
    private InputTextBox sourceBox;
    private InputTextBox expressionBox;
    private InputTextBox optionalBox;
    private InputTextBox extraBox;

    private void InitializeComponent()
    {
        components = new Container();
        errorProvider = new ErrorProvider(components) { ContainerControl = this };
        label1 = new Label();
        sourceBox = new InputTextBox();
        label2 = new Label();
        expressionBox = new InputTextBox();
        label3 = new Label();
        optionalBox = new InputTextBox();
        useExtraBox = new CheckBox();
        extraBox = new InputTextBox();
        label4 = new Label();
        resultVarBox = new ComboBox();
        label5 = new Label();
        firstFlagBox = new CheckBox();
        secondFlagBox = new CheckBox();

        TextSteps.Size(this, 6);
        TextSteps.Row(this, 0, label1, "Text:", sourceBox);
        TextSteps.Row(this, 1, label2, "Regular expression:", expressionBox);
        TextSteps.Row(this, 2, label3, "Replace with:", optionalBox);
        TextSteps.Row(this, 3, useExtraBox, "At most:", extraBox);
        TextSteps.Row(this, 4, label4, "Into variable:", resultVarBox);
        TextSteps.Row(this, 5, label5, "Options:", null);
        TextSteps.Row(this, 5, firstFlagBox, "Ignore case", null, 150);
        TextSteps.Row(this, 5, secondFlagBox, "^ $ at each line", null, 292);
        extraBox.Enabled = false;
        useExtraBox.CheckedChanged += OnUseExtraChecked;
        Name = "RegexReplaceStepEditor";
    }
}
