/*
 * Creates steps from an integer id and exposes the list of per-assembly step factories.
 */
using System.Collections.Generic;
using System.Windows.Forms;


public interface IStepFactory
{
  #region Properties
  List<IStepFactoryAssembly> AssemblyStepFactories{ get; }
  #endregion // Properties
  
  #region Methods
  IStep CreateStep( int  id);
  #endregion // Methods
}
