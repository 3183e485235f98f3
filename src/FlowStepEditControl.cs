using System.Windows.Forms;

/// <summary>
/// What the flow steps' editors share: the step they edit, written only when the editor's
/// contents are valid, and a template copy with the editor's contents.
/// </summary>
public abstract class FlowStepEditControl<T> : UserControl, IStepEditControl where T : MacroStep
{
	protected readonly T step;
	protected readonly ErrorProvider errorProvider = new ErrorProvider();

	protected FlowStepEditControl(T step)
	{
		this.step = step;
		errorProvider.ContainerControl = this;
	}

	public UserControl UserControl
	{
		get { return this; }
	}

	public IStep Step
	{
		get { return step; }
	}

	public abstract bool ValidateContents();

	public abstract void UpdateContents();

	protected abstract void SaveToStep(T target);

	public bool ApplyChanges()
	{
		bool valid = ValidateContents();
		if (valid)
		{
			SaveToStep(step);
		}
		return valid;
	}

	public IStep GetStepTemplateClone()
	{
		T clone = (T)step.Clone();
		SaveToStep(clone);
		return clone;
	}
}
