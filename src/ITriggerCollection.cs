/*
 * Holds a macro's schedule triggers as a list of ISchedule, which can be saved to and loaded from
 * an XmlElement or copied from another collection.
 */
using System.Collections.Generic;
using System.Xml;


public interface ITriggerCollection
{
  #region Properties
  List<ISchedule> ScheduleTriggers
  {
    get;
  }
  #endregion // Properties

  #region Methods
  void Save( XmlElement root);
  void Load( XmlElement root);
  void CopyFrom( ITriggerCollection source);
  #endregion // Methods
}
