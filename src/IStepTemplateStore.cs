/// <summary>
/// Step templates keyed by template id: check for one, create a step from one, store a step clone,
/// delete one or delete all.
/// </summary>
public interface IStepTemplateStore
{
  #region Methods
  bool ContainsTemplate( string templateId);
  IStep CreateStepFromTemplate( string templateId);
  void SetStepAsTemplate( string templateId, IStep stepClone);
  void DeleteTemplate( string templateId);
  void DeleteAllTemplates();
  #endregion // Methods
}
