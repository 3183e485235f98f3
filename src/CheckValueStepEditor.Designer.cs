using System.ComponentModel;
using System.Windows.Forms;

public partial class CheckValueStepEditor
{
    private InputTextBox sourceBox;
    private InputTextBox formatBox;
    private InputTextBox firstValueBox;

    private void InitializeComponent()
    {
        components = new Container();
        errorProvider = new ErrorProvider(components) { ContainerControl = this };
        label1 = new Label();
        sourceBox = new InputTextBox();
        label2 = new Label();
        typeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        label4 = new Label();
        formatBox = new InputTextBox();
        boolStyleBox = new CheckBox();
        storeResultBox = new CheckBox();
        resultVarBox = new ComboBox();
        storeFirstBox = new CheckBox();
        firstValueBox = new InputTextBox();
        label3 = new Label();
        firstVarBox = new ComboBox();

        TextSteps.Size(this, 7);
        TextSteps.Row(this, 0, label1, "Text:", sourceBox);
        TextSteps.Row(this, 1, label2, "Read as:", typeBox);
        typeBox.Items.AddRange(CheckValueStep.TypeNames);
        TextSteps.Row(this, 2, label4, "Number format:", formatBox);
        TextSteps.Row(this, 3, boolStyleBox, "True and False count as 1 and 0", null, 150);
        boolStyleBox.Width = 260;
        TextSteps.Row(this, 4, storeResultBox, "Value into:", resultVarBox);
        TextSteps.Row(this, 5, storeFirstBox, "Compare with:", firstValueBox);
        TextSteps.Row(this, 6, label3, "True/False into:", firstVarBox, 24);
        label4.Enabled = false;
        formatBox.Enabled = false;
        boolStyleBox.Enabled = false;
        resultVarBox.Enabled = false;
        firstValueBox.Enabled = false;
        firstVarBox.Enabled = false;
        typeBox.SelectedIndexChanged += OnTypeBoxIndexChanged;
        storeResultBox.CheckedChanged += OnStoreResultChecked;
        storeFirstBox.CheckedChanged += OnStoreFirstChecked;
        Name = "CheckValueStepEditor";
    }
}
