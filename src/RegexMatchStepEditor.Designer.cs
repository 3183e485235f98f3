using System.ComponentModel;
using System.Windows.Forms;

public partial class RegexMatchStepEditor
{
    private readonly RegexMatchStep step;
    private InputTextBox sourceBox;
    private InputTextBox expressionBox;
    private InputTextBox firstValueBox;
    private InputTextBox secondKeyBox;
    private InputTextBox secondValueBox;

    private void InitializeComponent()
    {
        components = new Container();
        errorProvider = new ErrorProvider(components) { ContainerControl = this };
        label1 = new Label();
        sourceBox = new InputTextBox();
        label2 = new Label();
        expressionBox = new InputTextBox();
        storeResultBox = new CheckBox();
        resultVarBox = new ComboBox();
        storeFirstBox = new CheckBox();
        firstValueBox = new InputTextBox();
        label3 = new Label();
        firstVarBox = new ComboBox();
        storeSecondBox = new CheckBox();
        secondKeyBox = new InputTextBox();
        label4 = new Label();
        secondValueBox = new InputTextBox();
        label5 = new Label();
        secondVarBox = new ComboBox();
        firstFlagBox = new CheckBox();
        secondFlagBox = new CheckBox();
        thirdFlagBox = new CheckBox();

        TextSteps.Size(this, 9);
        TextSteps.Row(this, 0, label1, "Text:", sourceBox);
        TextSteps.Row(this, 1, label2, "Regular expression:", expressionBox);
        TextSteps.Row(this, 2, storeResultBox, "Count into:", resultVarBox);
        TextSteps.Row(this, 3, storeFirstBox, "Match number:", firstValueBox);
        TextSteps.Row(this, 4, label3, "into variable:", firstVarBox, 24);
        TextSteps.Row(this, 5, storeSecondBox, "Group:", secondKeyBox);
        TextSteps.Row(this, 6, label4, "of match number:", secondValueBox, 24);
        TextSteps.Row(this, 7, label5, "into variable:", secondVarBox, 24);
        TextSteps.Row(this, 8, firstFlagBox, "Ignore case", null);
        TextSteps.Row(this, 8, secondFlagBox, "^ $ at each line", null, 150);
        TextSteps.Row(this, 8, thirdFlagBox, ". matches new line", null, 292);
        resultVarBox.Enabled = false;
        firstValueBox.Enabled = false;
        firstVarBox.Enabled = false;
        secondKeyBox.Enabled = false;
        secondValueBox.Enabled = false;
        secondVarBox.Enabled = false;
        storeResultBox.CheckedChanged += OnStoreResultChecked;
        storeFirstBox.CheckedChanged += OnStoreFirstChecked;
        storeSecondBox.CheckedChanged += OnStoreSecondChecked;
        Name = "RegexMatchStepEditor";
    }
}
