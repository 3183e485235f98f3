/*
 * One assembly's step provider: it creates steps by id and lists the steps and categories it
 * offers.
 */
using System.Collections.Generic;
using System.Windows.Forms;


public interface IStepFactoryAssembly
{
  #region Properties
  #endregion // Properties
  
  #region Methods
  IStep CreateStep( int id);
  LinkedList<IStepInfo> AvailableSteps();
  LinkedList<IStepCategory> AvailableCategories();
  #endregion // Methods
}
