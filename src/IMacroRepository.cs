/*
 * Storage contract for macros addressed by folder and name. It lists macros as StringPair values,
 * opens read and write streams, deletes macro files, creates and deletes folders and fills a
 * Windows Forms TreeView with folders, while ReadOnly and IsInitialized report its state.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;


public interface IMacroRepository
{
  #region Properties
  bool ReadOnly{ get; set; }
  string Name{ get; set; }
  string RootUrl{ get; }
  bool IsInitialized{ get; }
  #endregion // Properties
  
  #region Methods
  void InitializeRepository();
  LinkedList<StringPair> EnumerateMacroNames();
  Stream GetInputStream( string folder, string name);
  Stream GetOutputStream( string folder, string name);
  void DeleteMacroFile( string folder, string name);
  void CreateFolder( string folder);
  void DeleteFolder( string folder);
  void GenerateTreeViewFolders( TreeView  treeView);
  #endregion // Methods
}
