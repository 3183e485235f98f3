/// <summary>
/// Four macro steps that change a numeric variable in place: divide, multiply, add and subtract.
/// Each class holds the same three settings (variable name, amount, floating-point flag) and
/// exposes them through IArithmeticStep. The classes differ only in id, decoded texts and the
/// operator they pass to VariableSteps.Apply. Execute hands Apply the context, the step itself and
/// the operator written as two lambdas. Saving and loading go through VariableSteps.Save and
/// VariableSteps.Load, and the base class takes any element Load does not claim.
/// </summary>
public class DivideVariableStep : MacroStep, IArithmeticStep
{
    /// <summary>
    /// Shared by every instance of the class; it is filled once by the static constructor and
    /// returned by Icon.
    /// </summary>
    private static System.Drawing.Icon icon;

    /// <summary>
    /// Name of the variable the step works on. This field and the two below carry [SaveInApply] and
    /// are also written by VariableSteps.Save, which receives the whole step.
    /// </summary>
    [SaveInApply]
    private string variable;
    [SaveInApply]
    private string amount;
    [SaveInApply]
    private bool useFloatingPoint;

    /// <summary>
    /// Runs once per class before first use, so the icon is looked up once and not on each Icon
    /// get. StepIcons.ValueIcon calls ResourceManager.GetObject every time it is read.
    /// </summary>
    static DivideVariableStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.ValueIcon;
    }

    public string Variable
    {
        get { return this.variable; }
        set { this.variable = value; }
    }

    public string Amount
    {
        get { return this.amount; }
        set { this.amount = value; }
    }

    public bool UseFloatingPoint
    {
        get { return this.useFloatingPoint; }
        set { this.useFloatingPoint = value; }
    }

    /// <summary>
    /// Decoded again on every get; the result is not cached.
    /// </summary>
    public string LabelText
    {
        get { return StringDecoder.Decode("ᒭᓒᓟᓒᓍᓎᒉᓋᓢᒣ"); }
    }

    /// <summary>
    /// Strings start empty rather than null, so Summary and saving have a value from the start;
    /// useFloatingPoint keeps the bool default of false.
    /// </summary>
    public DivideVariableStep() : base()
    {
        this.variable = "";
        this.amount = "";
    }

    public override int UniqueId
    {
        // Fixed per class; the nine steps in these files use 11001 to 11009, each once.
        get { return 11009; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒭᓒᓟᓒᓍᓎᒉᒿᓊᓛᓒᓊᓋᓕᓎ"); }
    }

    public override string Summary
    {
        // The decoded pattern gets Variable as argument 0 and Amount as argument 1; empty settings
        // are formatted as empty text.
        get { return string.Format(StringDecoder.Decode("ᒭᓒᓟᓒᓍᓎᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒉᓋᓢᒉᒋᓤᒚᓦᒋᒗ"), this.Variable, this.Amount); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Divides the number in Variable by Amount. Whole numbers are used unless floating point is chosen."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        // Both lambdas have the same text, but each is typed by the delegate parameter Apply
        // declares for it, so one body can compile to different operand types. If a form runs on
        // integers, C# division truncates toward zero: 7 / 2 gives 3, -7 / 2 gives -3, and
        // dividing by zero throws DivideByZeroException. On double, 7 / 2 gives 3.5 and dividing
        // by zero gives infinity.
        return VariableSteps.Apply(executionContext, this, (a, b) => a / b, (a, b) => a / b);
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        // Writing the three settings is left to VariableSteps.Save, which receives the whole step.
        VariableSteps.Save(root, this);
    }

    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        // Load reports whether it consumed the element; a false result passes the element to the
        // base class, so elements the arithmetic helper does not know still load.
        if (!VariableSteps.Load(element, this))
        {
            base.LoadFieldWithoutSaveAttr(element);
        }
    }
}

/// <summary>
/// Same settings as DivideVariableStep, with its own id, 11008, and its own texts.
/// </summary>
public class MultiplyVariableStep : MacroStep, IArithmeticStep
{
    private static System.Drawing.Icon icon;

    [SaveInApply]
    private string variable;
    [SaveInApply]
    private string amount;
    [SaveInApply]
    private bool useFloatingPoint;

    static MultiplyVariableStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.ValueIcon;
    }

    public string Variable
    {
        get { return this.variable; }
        set { this.variable = value; }
    }

    public string Amount
    {
        get { return this.amount; }
        set { this.amount = value; }
    }

    public bool UseFloatingPoint
    {
        get { return this.useFloatingPoint; }
        set { this.useFloatingPoint = value; }
    }

    public string LabelText
    {
        get { return StringDecoder.Decode("ᒶᓞᓕᓝᓒᓙᓕᓢᒉᓠᓒᓝᓑᒣ"); }
    }

    public MultiplyVariableStep() : base()
    {
        this.variable = "";
        this.amount = "";
    }

    public override int UniqueId
    {
        get { return 11008; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒶᓞᓕᓝᓒᓙᓕᓢᒉᒿᓊᓛᓒᓊᓋᓕᓎ"); }
    }

    public override string Summary
    {
        get { return string.Format(StringDecoder.Decode("ᒶᓞᓕᓝᓒᓙᓕᓢᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒉᓠᓒᓝᓑᒉᒋᓤᒚᓦᒋᒗ"), this.Variable, this.Amount); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Multiplies the number in Variable by Amount. Whole numbers are used unless floating point is chosen."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        // The operator is symmetric, so operand order does not change the result. If a form runs
        // on int in an unchecked context, 65536 * 65536 wraps to 0 instead of failing.
        return VariableSteps.Apply(executionContext, this, (a, b) => a * b, (a, b) => a * b);
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Save(root, this);
    }

    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        if (!VariableSteps.Load(element, this))
        {
            base.LoadFieldWithoutSaveAttr(element);
        }
    }
}

public class AddToVariableStep : MacroStep, IArithmeticStep
{
    private static System.Drawing.Icon icon;

    [SaveInApply]
    private string variable;
    [SaveInApply]
    private string amount;
    [SaveInApply]
    private bool useFloatingPoint;

    static AddToVariableStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.ValueIcon;
    }

    public string Variable
    {
        get { return this.variable; }
        set { this.variable = value; }
    }

    public string Amount
    {
        get { return this.amount; }
        set { this.amount = value; }
    }

    public bool UseFloatingPoint
    {
        get { return this.useFloatingPoint; }
        set { this.useFloatingPoint = value; }
    }

    public string LabelText
    {
        get { return StringDecoder.Decode("ᒲᓗᓌᓛᓎᓖᓎᓗᓝᒉᓋᓢᒣ"); }
    }

    public AddToVariableStep() : base()
    {
        this.variable = "";
        this.amount = "";
    }

    public override int UniqueId
    {
        get { return 11006; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒲᓗᓌᓛᓎᓖᓎᓗᓝᒉᒿᓊᓛᓒᓊᓋᓕᓎ"); }
    }

    public override string Summary
    {
        get { return string.Format(StringDecoder.Decode("ᒲᓗᓌᓛᓎᓖᓎᓗᓝᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒉᓋᓢᒉᒋᓤᒚᓦᒋᒗ"), this.Variable, this.Amount); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Adds Amount to the number in Variable. Whole numbers are used unless floating point is chosen."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        // If a form runs on int in an unchecked context, adding 1 to 2147483647 wraps to
        // -2147483648.
        return VariableSteps.Apply(executionContext, this, (a, b) => a + b, (a, b) => a + b);
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Save(root, this);
    }

    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        if (!VariableSteps.Load(element, this))
        {
            base.LoadFieldWithoutSaveAttr(element);
        }
    }
}

public class SubtractFromVariableStep : MacroStep, IArithmeticStep
{
    private static System.Drawing.Icon icon;

    [SaveInApply]
    private string variable;
    [SaveInApply]
    private string amount;
    [SaveInApply]
    private bool useFloatingPoint;

    static SubtractFromVariableStep()
    {
        icon = BriraVik.Step.Variable.StepIcons.ValueIcon;
    }

    public string Variable
    {
        get { return this.variable; }
        set { this.variable = value; }
    }

    public string Amount
    {
        get { return this.amount; }
        set { this.amount = value; }
    }

    public bool UseFloatingPoint
    {
        get { return this.useFloatingPoint; }
        set { this.useFloatingPoint = value; }
    }

    public string LabelText
    {
        get { return StringDecoder.Decode("ᒭᓎᓌᓛᓎᓖᓎᓗᓝᒉᓋᓢᒣ"); }
    }

    public SubtractFromVariableStep() : base()
    {
        this.variable = "";
        this.amount = "";
    }

    public override int UniqueId
    {
        get { return 11007; }
    }

    public override string Title
    {
        get { return StringDecoder.Decode("ᒭᓎᓌᓛᓎᓖᓎᓗᓝᒉᒿᓊᓛᓒᓊᓋᓕᓎ"); }
    }

    public override string Summary
    {
        get { return string.Format(StringDecoder.Decode("ᒭᓎᓌᓛᓎᓖᓎᓗᓝᒉᓟᓊᓛᓒᓊᓋᓕᓎᒉᒋᓤᒙᓦᒋᒉᓋᓢᒉᒋᓤᒚᓦᒋᒗ"), this.Variable, this.Amount); }
    }

    public override System.Drawing.Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Subtracts Amount from the number in Variable. Whole numbers are used unless floating point is chosen."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new VariableStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        // Unlike the sum and product, a - b depends on the order in which Apply passes the
        // operands, so swapping them negates the result: 10 - 3 gives 7, but 3 - 10 gives -7.
        return VariableSteps.Apply(executionContext, this, (a, b) => a - b, (a, b) => a - b);
    }

    public override void SaveFieldsWithoutSaveAttribute(System.Xml.XmlElement root)
    {
        VariableSteps.Save(root, this);
    }

    public override void LoadFieldWithoutSaveAttr(System.Xml.XmlElement element)
    {
        if (!VariableSteps.Load(element, this))
        {
            base.LoadFieldWithoutSaveAttr(element);
        }
    }
}
