using System.ComponentModel;
using System.Windows.Forms;

public partial class ChangeTextStepEditor
{
    private InputTextBox sourceBox;

    private void InitializeComponent()
    {
        components = new Container();
        errorProvider = new ErrorProvider(components) { ContainerControl = this };
        label1 = new Label();
        modeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        label2 = new Label();
        sourceBox = new InputTextBox();
        label3 = new Label();
        resultVarBox = new ComboBox();

        TextSteps.Size(this, 3);
        TextSteps.Row(this, 0, label1, "Change to:", modeBox);
        TextSteps.Row(this, 1, label2, "Text:", sourceBox);
        TextSteps.Row(this, 2, label3, "Into variable:", resultVarBox);
        Name = "ChangeTextStepEditor";
    }
}
