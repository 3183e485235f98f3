/// <summary>
/// What the run does when a step fails. Saved as its integer value, and shown in this order in
/// FailureActionEditor's list.
/// </summary>
public enum FailureActionType
{
  TerminateMacro,
  GoToStep,
  SetVariable
}
