using System.ComponentModel;
using System.Windows.Forms;

public partial class SplitTextStepEditor
{
    private InputTextBox sourceBox;
    private InputTextBox optionalBox;
    private InputTextBox firstValueBox;

    private void InitializeComponent()
    {
        components = new Container();
        errorProvider = new ErrorProvider(components) { ContainerControl = this };
        label1 = new Label();
        sourceBox = new InputTextBox();
        label2 = new Label();
        optionalBox = new InputTextBox();
        storeResultBox = new CheckBox();
        resultVarBox = new ComboBox();
        storeFirstBox = new CheckBox();
        firstValueBox = new InputTextBox();
        label3 = new Label();
        firstVarBox = new ComboBox();
        firstFlagBox = new CheckBox();
        secondFlagBox = new CheckBox();

        TextSteps.Size(this, 6);
        TextSteps.Row(this, 0, label1, "Text:", sourceBox);
        TextSteps.Row(this, 1, label2, "Separator (else lines):", optionalBox);
        TextSteps.Row(this, 2, storeResultBox, "Count into:", resultVarBox);
        TextSteps.Row(this, 3, storeFirstBox, "Item number:", firstValueBox);
        TextSteps.Row(this, 4, label3, "into variable:", firstVarBox, 24);
        TextSteps.Row(this, 5, firstFlagBox, "Trim the items", null);
        TextSteps.Row(this, 5, secondFlagBox, "Leave out empty items", null, 150);
        secondFlagBox.Width = 200;
        resultVarBox.Enabled = false;
        firstValueBox.Enabled = false;
        firstVarBox.Enabled = false;
        storeResultBox.CheckedChanged += OnStoreResultChecked;
        storeFirstBox.CheckedChanged += OnStoreFirstChecked;
        Name = "SplitTextStepEditor";
    }
}
