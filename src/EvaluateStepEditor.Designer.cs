using System.Windows.Forms;

public partial class EvaluateStepEditor
{
    private InputTextBox tbExpression;

    private void InitializeComponent( )
    {
        this.components = new System.ComponentModel.Container( );
        this.label1 = new Label( );
        this.tbExpression = new InputTextBox( );
        this.button1 = new Button( );
        this.label2 = new Label( );
        this.cbVarname = new ComboBox( );
        this.errorProvider = new ErrorProvider(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit( );
        this.SuspendLayout( );
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(2, 4);
        this.label1.Text = "Python expression:";
        // 
        // tbExpression
        // 
        this.tbExpression.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.tbExpression.EnableVariables = false;
        this.tbExpression.Location = new System.Drawing.Point(2, 24);
        this.tbExpression.Size = new System.Drawing.Size(390, 24);
        this.tbExpression.TabIndex = 1;
        // 
        // button1
        // 
        this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.button1.Location = new System.Drawing.Point(416, 24);
        this.button1.Size = new System.Drawing.Size(30, 24);
        this.button1.TabIndex = 2;
        this.button1.Text = "...";
        this.button1.Click += new System.EventHandler(this.selectVariable_Click);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(2, 58);
        this.label2.Text = "Store the value in the variable:";
        // 
        // cbVarname
        // 
        this.cbVarname.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.cbVarname.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.cbVarname.AutoCompleteSource = AutoCompleteSource.ListItems;
        this.cbVarname.Location = new System.Drawing.Point(2, 78);
        this.cbVarname.Size = new System.Drawing.Size(410, 24);
        this.cbVarname.TabIndex = 3;
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // EvaluateStepEditor
        // 
        this.Controls.Add(this.label1);
        this.Controls.Add(this.tbExpression);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.cbVarname);
        this.Size = new System.Drawing.Size(462, 112);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit( );
        this.ResumeLayout(false);
        this.PerformLayout( );
    }
}
