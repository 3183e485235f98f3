using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The editor of a step that has no settings: it shows what the step does.
/// </summary>
public class NoSettingsEditControl : UserControl, IStepEditControl
{
	private readonly IStep step;
	private readonly Label summaryLabel = new Label();

	public NoSettingsEditControl(IStep step, IVariableContainer args)
	{
		this.step = step;
		summaryLabel.Dock = DockStyle.Fill;
		summaryLabel.Padding = new Padding(8);
		Controls.Add(summaryLabel);
		ClientSize = new Size(440, 64);
		UpdateContents();
	}

	public UserControl UserControl
	{
		get { return this; }
	}

	public IStep Step
	{
		get { return step; }
	}

	/// <summary>
	/// There is nothing to check or to write, so the changes always apply.
	/// </summary>
	public bool ValidateContents()
	{
		return true;
	}

	public bool ApplyChanges()
	{
		return ValidateContents();
	}

	public void UpdateContents()
	{
		summaryLabel.Text = step.Summary + Environment.NewLine + Environment.NewLine + "This step has no settings.";
	}

	public IStep GetStepTemplateClone()
	{
		return step.Clone();
	}
}
