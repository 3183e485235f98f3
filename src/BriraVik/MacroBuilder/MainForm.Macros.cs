using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BriraVik.Exceptions.Base;
using Microsoft.VisualBasic;

namespace BriraVik.MacroBuilder;

/// <summary>
/// The engine, the repository's folder tree, the macro list and the selected macro's settings.
/// </summary>
public partial class MainForm
{
    /// <summary>
    /// Set once by CreateEngine; every other member here reads it and assumes it is already set.
    /// </summary>
    private MacroEngine engine;

    /// <summary>
    /// Makes the engine with its step factories and connects the repositories listed in the
    /// settings (the "Macros" folder in the app data folder at first), creating their folders.
    /// </summary>
    private void CreateEngine()
    {
        engine = new MacroEngine(this);
        // The step catalogue walks these factories in the order they are added here.
        engine.StepFactory.AssemblyStepFactories.Add(new VariableStepFactory());
        engine.StepFactory.AssemblyStepFactories.Add(new TextStepFactory());
        engine.StepFactory.AssemblyStepFactories.Add(new InternetStepFactory());
        engine.StepFactory.AssemblyStepFactories.Add(new PythonStepFactory());
        engine.StepFactory.AssemblyStepFactories.Add(new FlowStepFactory());
        engine.StepFactory.AssemblyStepFactories.Add(new GeneralStepFactory());
        engine.StepFactory.AssemblyStepFactories.Add(new WindowStepFactory());
        // All three list events share one handler, which rebuilds the macro list on the window's
        // thread.
        engine.AddMacroAdded(new MacroEventHandler(OnMacroListChanged));
        engine.AddMacroDeleted(new MacroEventHandler(OnMacroListChanged));
        engine.AddMacroRenamed(new MacroEventHandler(OnMacroListChanged));
        foreach (string rootFolder in RepositoryFolderList.Instance().GetRepositoryFolders())
        {
            // CreateDirectory does nothing for a folder that exists, so every connected repository
            // has its root folder on disk.
            Directory.CreateDirectory(rootFolder);
            // The repository is named after the last part of its root path; a path that ends in a
            // separator gives an empty name.
            MacroRepository repository = new MacroRepository(Path.GetFileName(rootFolder), rootFolder);
            engine.AddRepository(repository);
            // The first repository connected becomes the current one; later ones leave it as it
            // is.
            if (engine.GetCurrentRepository() == null)
            {
                engine.SetCurrentRepository(repository);
            }
        }
        FillFolderTree();
    }

    internal MacroEngine Engine
    {
        get { return engine; }
    }

    #region Folders
    private void FillFolderTree()
    {
        folderTree.BeginUpdate();
        folderTree.Nodes.Clear();
        foreach (MacroRepository repository in engine.GetAllConnectedRepositories())
        {
            repository.GenerateTreeViewFolders(folderTree);
        }
        folderTree.EndUpdate();
        // After a rebuild the first root is selected if nothing is. With no repositories nothing
        // is selected and SelectedFolder stays null.
        if (folderTree.SelectedNode == null && folderTree.Nodes.Count > 0)
        {
            folderTree.SelectedNode = folderTree.Nodes[0];
        }
    }

    private RepositoryFolder SelectedFolder
    {
        // Every tree node must carry a RepositoryFolder in its Tag; the cast throws otherwise.
        get { return folderTree.SelectedNode == null ? null : (RepositoryFolder)folderTree.SelectedNode.Tag; }
    }

    /// <summary>
    /// Makes a folder inside the selected folder and selects it.
    /// </summary>
    internal void CreateFolder(string name)
    {
        // A folder must be selected.
        RepositoryFolder parent = SelectedFolder;
        // Folder paths are relative to the repository root and joined with a backslash; an empty
        // path is the root. For example, "Daily" and "Mail" give "Daily\Mail", and at the root
        // they give just "Mail".
        string folder = parent.Folder.Length > 0 ? parent.Folder + "\\" + name : name;
        parent.Repository.CreateFolder(folder);
        // The tree is rebuilt before selecting, because the new folder's node exists only after
        // the refill.
        FillFolderTree();
        SelectFolder(parent.Repository, folder);
    }

    /// <summary>
    /// Deletes the selected folder; a folder that still holds macros or folders is refused.
    /// </summary>
    internal void DeleteSelectedFolder()
    {
        RepositoryFolder folder = SelectedFolder;
        // An empty relative path is the repository's root.
        if (folder.Folder.Length == 0)
        {
            throw ExceptionFactory.CreateRepositoryException("The repository's root folder cannot be deleted.");
        }
        try
        {
            folder.Repository.DeleteFolder(folder.Folder);
        }
        catch (IOException ex)
        {
            throw ExceptionFactory.CreateRepositoryException("The folder " + folder.Folder + " is not empty and cannot be deleted.", ex);
        }
        FillFolderTree();
    }

    private void SelectFolder(MacroRepository repository, string folder)
    {
        foreach (TreeNode node in AllNodes(folderTree.Nodes))
        {
            RepositoryFolder tag = (RepositoryFolder)node.Tag;
            // Folder paths are compared without regard to case, so "Daily" finds "daily".
            if (tag.Repository == repository && tag.Folder.Equals(folder, StringComparison.CurrentCultureIgnoreCase))
            {
                folderTree.SelectedNode = node;
                return;
            }
        }
    }

    /// <summary>
    /// Walks the tree depth first and yields each parent before its children.
    /// </summary>
    private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
    {
        foreach (TreeNode node in nodes)
        {
            yield return node;
            foreach (TreeNode child in AllNodes(node.Nodes))
            {
                yield return child;
            }
        }
    }

    private void OnFolderSelected(object sender, TreeViewEventArgs e)
    {
        FillMacroList();
    }
    #endregion Folders

    #region Macros
    /// <summary>
    /// Lists the macros of the selected folder.
    /// </summary>
    private void FillMacroList()
    {
        // The selection is read before the list is cleared, so the same macro object can be
        // selected again afterwards.
        MacroObject selected = SelectedMacro;
        macroList.BeginUpdate();
        macroList.Items.Clear();
        RepositoryFolder folder = SelectedFolder;
        if (folder != null)
        {
            foreach (MacroObject macro in engine.GetAllMacros())
            {
                // Only macros directly in the folder are listed; macros in its subfolders are not.
                if (macro.Repository == folder.Repository && macro.Folder.Equals(folder.Folder, StringComparison.CurrentCultureIgnoreCase))
                {
                    ListViewItem item = new ListViewItem(new string[] { macro.Name, macro.Folder });
                    item.Tag = macro;
                    macroList.Items.Add(item);
                    // The macro is matched by reference, so a new object for the same macro is not
                    // reselected.
                    item.Selected = macro == selected;
                }
            }
        }
        macroList.EndUpdate();
        // The settings pages are refreshed because the selection may have changed or disappeared.
        ShowSelectedMacro();
    }

    internal MacroObject SelectedMacro
    {
        get { return macroList.SelectedItems.Count == 0 ? null : (MacroObject)macroList.SelectedItems[0].Tag; }
    }

    internal void SelectMacro(string name)
    {
        foreach (ListViewItem item in macroList.Items)
        {
            // Selects every macro whose name matches without regard to case, and deselects all the
            // others.
            item.Selected = ((MacroObject)item.Tag).Name.Equals(name, StringComparison.CurrentCultureIgnoreCase);
        }
        ShowSelectedMacro();
    }

    private void OnMacroListChanged(MacroMessageEventArgs macroEvent)
    {
        // Engine events may arrive on another thread. BeginInvoke queues the rebuild on the
        // window's thread without waiting for it.
        if (InvokeRequired)
        {
            BeginInvoke(new MacroEventHandler(OnMacroListChanged), macroEvent);
            return;
        }
        FillMacroList();
    }

    /// <summary>
    /// Makes a macro in the selected folder, saved at once; a taken name is refused.
    /// </summary>
    internal void CreateMacro(string name)
    {
        RepositoryFolder folder = SelectedFolder;
        // The engine creates macros in its current repository, so that is switched to the selected
        // folder's repository first.
        engine.SetCurrentRepository(folder.Repository);
        engine.CreateMacro(folder.Folder, name);
        SelectMacro(name);
    }

    /// <summary>
    /// Saves the selected macro's file and hands its triggers to the engine, so they take effect
    /// at once.
    /// </summary>
    internal void SaveSelectedMacro()
    {
        MacroObject macro = SelectedMacro;
        macro.Save();
        // The triggers are handed over under the macro's repository, folder and name.
        engine.UpdateMacroTriggers(macro, new ResourceLocation(macro.Repository, macro.Folder, macro.Name));
    }

    /// <summary>
    /// Renames the selected macro's file; a taken name is refused.
    /// </summary>
    internal void RenameSelectedMacro(string newName)
    {
        MacroObject macro = SelectedMacro;
        engine.RenameMacro(macro, newName);
        SelectMacro(newName);
    }

    /// <summary>
    /// Deletes the selected macro and its file; a running macro is refused.
    /// </summary>
    internal void DeleteSelectedMacro()
    {
        MacroObject macro = SelectedMacro;
        // The engine wants a MacroRepository, so the macro's repository is cast to it.
        engine.DeleteMacro((MacroRepository)macro.Repository, macro.Folder, macro.Name);
    }

    /// <summary>
    /// Runs the macro at each path given (root\folder\name.macro).
    /// </summary>
    public void ProcessCommandLineParameters(string[] parameters)
    {
        // Paths are run in order. An exception from one stops the rest, because nothing here
        // catches it.
        foreach (string parameter in parameters)
        {
            engine.GetMacroByPath(parameter).Execute();
        }
    }
    #endregion Macros

    #region Selected macro
    private bool showingMacro;

    /// <summary>
    /// Shows the selected macro's notes, flags, logging switches, steps and triggers.
    /// </summary>
    private void ShowSelectedMacro()
    {
        MacroObject macro = SelectedMacro;
        // While this is true, OnMacroSettingChanged ignores the change events that the assignments
        // below raise. It must be reset at the end.
        showingMacro = true;
        // With no macro selected the controls are cleared and the tabs are disabled.
        macroTabs.Enabled = macro != null;
        notesTextBox.Text = macro == null ? "" : macro.Notes;
        enabledCheckBox.Checked = macro != null && macro.Enabled;
        multipleInstancesCheckBox.Checked = macro != null && macro.AllowMultipleInstances;
        showStatusCheckBox.Checked = macro != null && macro.ShowStatusOnMainWindow;
        loggingCheckBox.Checked = macro != null && macro.LoggingEnabled;
        logStepStartCheckBox.Checked = macro != null && macro.LogStepStart;
        logStepSuccessCheckBox.Checked = macro != null && macro.LogStepSuccess;
        logStepFailureCheckBox.Checked = macro != null && macro.LogStepFailure;
        logDetailedInfoCheckBox.Checked = macro != null && macro.LogDetailedInfo;
        ShowSelectedMacroSteps();
        ShowSelectedMacroTriggers();
        showingMacro = false;
    }

    /// <summary>
    /// Puts the edited notes and switches into the selected macro.
    /// </summary>
    private void OnMacroSettingChanged(object sender, EventArgs e)
    {
        MacroObject macro = SelectedMacro;
        // Every control writes all the settings back together, so this one handler serves all of
        // them.
        if (showingMacro || macro == null)
        {
            return;
        }
        macro.Notes = notesTextBox.Text;
        macro.Enabled = enabledCheckBox.Checked;
        macro.AllowMultipleInstances = multipleInstancesCheckBox.Checked;
        macro.ShowStatusOnMainWindow = showStatusCheckBox.Checked;
        macro.LoggingEnabled = loggingCheckBox.Checked;
        macro.LogStepStart = logStepStartCheckBox.Checked;
        macro.LogStepSuccess = logStepSuccessCheckBox.Checked;
        macro.LogStepFailure = logStepFailureCheckBox.Checked;
        macro.LogDetailedInfo = logDetailedInfoCheckBox.Checked;
    }
    #endregion Selected macro

    #region Menu commands
    /// <summary>
    /// Runs a menu command; a refusal or failure is shown in an error box.
    /// </summary>
    private void RunCommand(Action command)
    {
        try
        {
            // Any exception is shown by its message only. Work the command did before it failed
            // stays done.
            command();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "BriraVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private static string AskName(string prompt, string defaultName)
    {
        // InputBox gives an empty string on Cancel, so an empty trimmed name means cancel or no
        // name.
        return Interaction.InputBox(prompt, "BriraVik", defaultName).Trim();
    }

    private void OnNewFolderClick(object sender, EventArgs e)
    {
        string name = AskName("Name of the new folder:", "");
        if (name.Length > 0)
        {
            RunCommand(() => CreateFolder(name));
        }
    }

    private void OnDeleteFolderClick(object sender, EventArgs e)
    {
        RunCommand(DeleteSelectedFolder);
    }

    private void OnNewMacroClick(object sender, EventArgs e)
    {
        string name = AskName("Name of the new macro:", "");
        if (name.Length > 0)
        {
            RunCommand(() => CreateMacro(name));
        }
    }

    private void OnSaveMacroClick(object sender, EventArgs e)
    {
        if (SelectedMacro != null)
        {
            RunCommand(SaveSelectedMacro);
        }
    }

    private void OnRenameMacroClick(object sender, EventArgs e)
    {
        if (SelectedMacro == null)
        {
            return;
        }
        // The current name is offered as the default.
        string name = AskName("New name of the macro:", SelectedMacro.Name);
        if (name.Length > 0)
        {
            RunCommand(() => RenameSelectedMacro(name));
        }
    }

    private void OnDeleteMacroClick(object sender, EventArgs e)
    {
        if (SelectedMacro != null
            && MessageBox.Show(this, "Delete the macro " + SelectedMacro.Name + "?", "BriraVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            RunCommand(DeleteSelectedMacro);
        }
    }

    private void OnRunMacroClick(object sender, EventArgs e)
    {
        if (SelectedMacro != null)
        {
            RunCommand(SelectedMacro.Execute);
        }
    }

    private void OnMacroSelected(object sender, EventArgs e)
    {
        ShowSelectedMacro();
    }
    #endregion Menu commands
}
