/// <summary>
/// The step the editor edits and its text box.
/// </summary>
public partial class CommentEditControl
{
    private InputTextBox txtComment;
    private CommentStep m_stepComment;

    public IStep Step
    {
        get { return m_stepComment; }
    }

    /// <summary>
    /// A copy of the step with the editor's text, valid or not.
    /// </summary>
    public IStep GetStepTemplateClone()
    {
        CommentStep clone = (CommentStep)m_stepComment.Clone();
        SaveToStep(clone);
        return clone;
    }
}
