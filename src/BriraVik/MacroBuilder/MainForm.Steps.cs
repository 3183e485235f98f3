using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BriraVik.MacroBuilder;

/// <summary>
/// The step catalogue, the selected macro's step list and initial variables, and the two step
/// template stores: the permanent one kept in the app data folder, the session one in memory.
/// </summary>
public partial class MainForm
{
    /// <summary>
    /// Builds the step catalogue page, the step list with its toolbar and menu, and the variables
    /// page from the declared fields.
    /// </summary>
    private void InitializeStepControls()
    {
        this.tabPage2 = new TabPage();
        this.splitContainer3 = new SplitContainer();
        this.stepCategoryTree = new TreeView();
        this.categoryStepList = new ListView();
        this.columnHeader5 = new ColumnHeader();
        this.stepCatalogueImages = new ImageList(this.components);
        this.toolStrip2 = new ToolStrip();
        this.toolStripButton18 = new ToolStripButton();
        this.toolStripSeparator28 = new ToolStripSeparator();
        this.toolStripButton19 = new ToolStripButton();
        this.toolStripSeparator29 = new ToolStripSeparator();
        this.toolStripButton20 = new ToolStripButton();
        this.toolStripButton21 = new ToolStripButton();
        this.toolStripSeparator30 = new ToolStripSeparator();
        this.toolStripButton22 = new ToolStripButton();
        this.toolStripButton23 = new ToolStripButton();
        this.toolStripSeparator31 = new ToolStripSeparator();
        this.toolStripButton24 = new ToolStripButton();
        this.toolStripSeparator32 = new ToolStripSeparator();
        this.toolStripButton25 = new ToolStripButton();
        this.toolStripButton26 = new ToolStripButton();
        this.macroStepList = new ListView();
        this.columnHeader3 = new ColumnHeader();
        this.columnHeader4 = new ColumnHeader();
        this.macroStepImages = new ImageList(this.components);
        this.contextMenuStrip2 = new ContextMenuStrip(this.components);
        this.toolStripMenuItem64 = new ToolStripMenuItem();
        this.toolStripMenuItem65 = new ToolStripMenuItem();
        this.toolStripSeparator36 = new ToolStripSeparator();
        this.toolStripMenuItem66 = new ToolStripMenuItem();
        this.toolStripMenuItem67 = new ToolStripMenuItem();
        this.toolStripSeparator37 = new ToolStripSeparator();
        this.toolStripMenuItem68 = new ToolStripMenuItem();
        this.toolStripMenuItem69 = new ToolStripMenuItem();
        this.toolStripSeparator38 = new ToolStripSeparator();
        this.toolStripMenuItem70 = new ToolStripMenuItem();
        this.toolStripMenuItem71 = new ToolStripMenuItem();
        this.toolStripSeparator39 = new ToolStripSeparator();
        this.toolStripMenuItem72 = new ToolStripMenuItem();
        this.variableList = new ListView();
        this.columnHeader7 = new ColumnHeader();
        this.panel12 = new Panel();
        this.button8 = new Button();
        this.button9 = new Button();
        this.button10 = new Button();
        // Each SuspendLayout here is paired with a ResumeLayout at the end of the method.
        this.tabControl1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.splitContainer3.Panel1.SuspendLayout();
        this.splitContainer3.Panel2.SuspendLayout();
        this.splitContainer3.SuspendLayout();
        this.stepsPage.SuspendLayout();
        this.toolStrip2.SuspendLayout();
        this.contextMenuStrip2.SuspendLayout();
        this.variablesPage.SuspendLayout();
        this.panel12.SuspendLayout();
        this.SuspendLayout();
        //
        // tabPage2: the step catalogue, categories over their steps
        //
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabPage2.Controls.Add(this.splitContainer3);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Text = "Step catalogue";
        this.splitContainer3.Dock = DockStyle.Fill;
        this.splitContainer3.Name = "splitContainer3";
        this.splitContainer3.Orientation = Orientation.Horizontal;
        this.splitContainer3.Panel1.Controls.Add(this.stepCategoryTree);
        this.splitContainer3.Panel2.Controls.Add(this.categoryStepList);
        this.stepCatalogueImages.ColorDepth = ColorDepth.Depth32Bit;
        this.stepCatalogueImages.ImageSize = new Size(16, 16);
        //
        // stepCategoryTree: the step categories of every step factory
        //
        this.stepCategoryTree.Dock = DockStyle.Fill;
        this.stepCategoryTree.HideSelection = false;
        this.stepCategoryTree.ImageList = this.stepCatalogueImages;
        this.stepCategoryTree.Name = "stepCategoryTree";
        this.stepCategoryTree.AfterSelect += new TreeViewEventHandler(this.OnStepCategorySelected);
        //
        // categoryStepList: the steps of the selected category; a double-click adds one to the macro
        //
        this.categoryStepList.Columns.AddRange(new ColumnHeader[] { this.columnHeader5 });
        this.categoryStepList.Dock = DockStyle.Fill;
        this.categoryStepList.FullRowSelect = true;
        this.categoryStepList.HideSelection = false;
        this.categoryStepList.MultiSelect = false;
        this.categoryStepList.Name = "categoryStepList";
        this.categoryStepList.SmallImageList = this.stepCatalogueImages;
        this.categoryStepList.View = View.Details;
        this.categoryStepList.DoubleClick += new EventHandler(this.OnAddStepClick);
        this.columnHeader5.Text = "Step";
        this.columnHeader5.Width = 240;
        //
        // toolStrip2: the step list's commands
        //
        this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton18, this.toolStripSeparator28, this.toolStripButton19, this.toolStripSeparator29,
            this.toolStripButton20, this.toolStripButton21, this.toolStripSeparator30,
            this.toolStripButton22, this.toolStripButton23, this.toolStripSeparator31,
            this.toolStripButton24, this.toolStripSeparator32, this.toolStripButton25, this.toolStripButton26 });
        this.toolStrip2.Name = "toolStrip2";
        // These four arrays are matched by position and must keep the same length and order.
        ToolStripButton[] buttons = { this.toolStripButton18, this.toolStripButton19, this.toolStripButton20, this.toolStripButton21,
            this.toolStripButton22, this.toolStripButton23, this.toolStripButton24, this.toolStripButton25, this.toolStripButton26 };
        string[] buttonTexts = { "Add", "Edit", "Up", "Down", "Indent", "Outdent", "Delete", "On/off", "Break" };
        string[] buttonTips = { "Add the step selected in the step catalogue", "Edit the selected step", "Move the step up",
            "Move the step down", "Indent the step", "Outdent the step", "Delete the step", "Enable or disable the step",
            "Set or clear a breakpoint on the step" };
        EventHandler[] buttonHandlers = { this.OnAddStepClick, this.OnEditStepClick, this.OnMoveStepUpClick, this.OnMoveStepDownClick,
            this.OnIndentStepClick, this.OnOutdentStepClick, this.OnDeleteStepClick, this.OnToggleStepEnabledClick, this.OnToggleBreakpointClick };
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].DisplayStyle = ToolStripItemDisplayStyle.Text;
            buttons[i].Text = buttonTexts[i];
            buttons[i].ToolTipText = buttonTips[i];
            buttons[i].Click += buttonHandlers[i];
        }
        //
        // macroStepList: the selected macro's steps; a double-click edits one
        //
        this.macroStepList.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4 });
        this.macroStepList.ContextMenuStrip = this.contextMenuStrip2;
        this.macroStepList.Dock = DockStyle.Fill;
        this.macroStepList.FullRowSelect = true;
        this.macroStepList.HideSelection = false;
        this.macroStepList.MultiSelect = true;
        this.macroStepList.Name = "macroStepList";
        this.macroStepList.SmallImageList = this.macroStepImages;
        this.macroStepList.View = View.Details;
        this.macroStepList.DoubleClick += new EventHandler(this.OnEditStepClick);
        this.columnHeader3.Text = "Step";
        this.columnHeader3.Width = 220;
        this.columnHeader4.Text = "Summary";
        this.columnHeader4.Width = 340;
        this.macroStepImages.ColorDepth = ColorDepth.Depth32Bit;
        this.macroStepImages.ImageSize = new Size(16, 16);
        //
        // contextMenuStrip2: the step list's menu, with the text colour
        //
        this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem64, this.toolStripMenuItem65, this.toolStripSeparator36,
            this.toolStripMenuItem66, this.toolStripMenuItem67, this.toolStripSeparator37,
            this.toolStripMenuItem68, this.toolStripMenuItem69, this.toolStripSeparator38,
            this.toolStripMenuItem70, this.toolStripMenuItem71, this.toolStripSeparator39, this.toolStripMenuItem72 });
        this.contextMenuStrip2.Name = "contextMenuStrip2";
        // The items, texts and handlers are matched by position and must keep the same length and
        // order.
        ToolStripMenuItem[] menuItems = { this.toolStripMenuItem64, this.toolStripMenuItem65, this.toolStripMenuItem66,
            this.toolStripMenuItem67, this.toolStripMenuItem68, this.toolStripMenuItem69, this.toolStripMenuItem70,
            this.toolStripMenuItem71, this.toolStripMenuItem72 };
        string[] menuTexts = { "&Edit...", "&Delete", "Move &up", "Move do&wn", "&Indent", "&Outdent",
            "E&nable/disable", "&Breakpoint", "Text &colour..." };
        EventHandler[] menuHandlers = { this.OnEditStepClick, this.OnDeleteStepClick, this.OnMoveStepUpClick, this.OnMoveStepDownClick,
            this.OnIndentStepClick, this.OnOutdentStepClick, this.OnToggleStepEnabledClick, this.OnToggleBreakpointClick, this.OnStepColorClick };
        for (int i = 0; i < menuItems.Length; i++)
        {
            menuItems[i].Text = menuTexts[i];
            menuItems[i].Click += menuHandlers[i];
        }
        this.stepsPage.Controls.Add(this.macroStepList);
        this.stepsPage.Controls.Add(this.toolStrip2);
        //
        // variableList: the macro's initial variables; panel12: add, change and remove
        //
        this.variableList.Columns.AddRange(new ColumnHeader[] { this.columnHeader7 });
        // The value column is added by text and width instead of through a declared header.
        this.variableList.Columns.Add("Initial value", 300);
        this.variableList.Dock = DockStyle.Fill;
        this.variableList.FullRowSelect = true;
        this.variableList.HideSelection = false;
        this.variableList.MultiSelect = false;
        this.variableList.Name = "variableList";
        this.variableList.View = View.Details;
        this.variableList.DoubleClick += new EventHandler(this.OnChangeVariableClick);
        this.columnHeader7.Text = "Variable";
        this.columnHeader7.Width = 160;
        this.panel12.Controls.Add(this.button8);
        this.panel12.Controls.Add(this.button9);
        this.panel12.Controls.Add(this.button10);
        this.panel12.Dock = DockStyle.Bottom;
        this.panel12.Name = "panel12";
        this.panel12.Size = new Size(560, 36);
        Button[] variableButtons = { this.button8, this.button9, this.button10 };
        string[] variableTexts = { "Add...", "Change...", "Remove" };
        EventHandler[] variableHandlers = { this.OnAddVariableClick, this.OnChangeVariableClick, this.OnRemoveVariableClick };
        for (int i = 0; i < variableButtons.Length; i++)
        {
            // The buttons sit left to right, 96 pixels apart at x = 8, 104 and 200. Each is 88
            // wide, which leaves an 8-pixel gap.
            variableButtons[i].Location = new Point(8 + 96 * i, 6);
            variableButtons[i].Size = new Size(88, 24);
            variableButtons[i].Text = variableTexts[i];
            variableButtons[i].Click += variableHandlers[i];
        }
        this.variablesPage.Controls.Add(this.variableList);
        this.variablesPage.Controls.Add(this.panel12);
        // The catalogue is filled when the form loads, not while the controls are built.
        this.Load += new EventHandler(this.OnStepControlsLoad);
        this.tabControl1.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        this.splitContainer3.Panel1.ResumeLayout(false);
        this.splitContainer3.Panel2.ResumeLayout(false);
        this.splitContainer3.ResumeLayout(false);
        this.toolStrip2.ResumeLayout(false);
        this.toolStrip2.PerformLayout();
        this.stepsPage.ResumeLayout(false);
        this.stepsPage.PerformLayout();
        this.contextMenuStrip2.ResumeLayout(false);
        this.panel12.ResumeLayout(false);
        this.variablesPage.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void OnStepControlsLoad(object sender, EventArgs e)
    {
        FillStepCatalogue();
    }

    /// <summary>
    /// Gives a list's image index for an icon; a missing icon shows blank.
    /// </summary>
    private static int ImageIndex(ImageList images, Icon icon)
    {
        if (icon == null)
        {
            // An image index of -1 shows no image.
            return -1;
        }
        // Every call appends, so an icon used twice takes two slots. The indices stay valid only
        // until the list is cleared.
        images.Images.Add(icon);
        return images.Images.Count - 1;
    }

    #region Step catalogue
    /// <summary>
    /// Lists every step kind of every step factory under its category. A step whose functionality
    /// is not supported (the licence gate) is not listed, nor a category left empty.
    /// </summary>
    internal void FillStepCatalogue()
    {
        Dictionary<string, TreeNode> categories = new Dictionary<string, TreeNode>();
        stepCategoryTree.BeginUpdate();
        stepCategoryTree.Nodes.Clear();
        // The images are cleared together with the nodes, because the nodes' image indices point
        // into this list.
        stepCatalogueImages.Images.Clear();
        foreach (IStepFactoryAssembly factory in engine.StepFactory.AssemblyStepFactories)
        {
            foreach (IStepCategory category in factory.AvailableCategories())
            {
                // A category declared by several factories keeps the icon of the last one.
                CategoryNode(categories, category.Category).ImageIndex = ImageIndex(stepCatalogueImages, category.Icon);
            }
            foreach (IStepInfo info in factory.AvailableSteps())
            {
                // A step is made only to ask whether its functionality is supported, and a null
                // step is skipped. The step itself is not kept.
                IStep step = factory.CreateStep(info.UniqueId);
                if (step != null && step.FunctionalitySupported)
                {
                    ((List<IStepInfo>)CategoryNode(categories, info.Category).Tag).Add(info);
                }
            }
        }
        foreach (TreeNode node in categories.Values)
        {
            // A category is dropped when it was only declared or all its steps were unsupported.
            if (((List<IStepInfo>)node.Tag).Count > 0)
            {
                // A category shows the same icon whether it is selected or not.
                node.SelectedImageIndex = node.ImageIndex;
                stepCategoryTree.Nodes.Add(node);
            }
        }
        stepCategoryTree.EndUpdate();
        if (stepCategoryTree.Nodes.Count > 0)
        {
            stepCategoryTree.SelectedNode = stepCategoryTree.Nodes[0];
        }
        FillCatalogueSteps();
    }

    private static TreeNode CategoryNode(Dictionary<string, TreeNode> categories, string category)
    {
        TreeNode node;
        // Category names are matched by the dictionary's default comparer, which is
        // case-sensitive.
        if (!categories.TryGetValue(category, out node))
        {
            node = new TreeNode(category);
            node.Tag = new List<IStepInfo>();
            categories.Add(category, node);
        }
        return node;
    }

    private void OnStepCategorySelected(object sender, TreeViewEventArgs e)
    {
        FillCatalogueSteps();
    }

    /// <summary>
    /// Lists the steps of the selected category.
    /// </summary>
    private void FillCatalogueSteps()
    {
        categoryStepList.BeginUpdate();
        categoryStepList.Items.Clear();
        if (stepCategoryTree.SelectedNode != null)
        {
            foreach (IStepInfo info in (List<IStepInfo>)stepCategoryTree.SelectedNode.Tag)
            {
                ListViewItem item = new ListViewItem(info.Title, ImageIndex(stepCatalogueImages, info.Icon));
                item.Tag = info;
                categoryStepList.Items.Add(item);
            }
        }
        categoryStepList.EndUpdate();
    }

    #endregion Step catalogue

    #region Step list
    private int SelectedStepIndex
    {
        get
        {
            // -1 means no step is selected.
            if (macroStepList.SelectedIndices.Count == 0)
            {
                return -1;
            }
            // With several steps selected, the focused one counts if it is selected; otherwise the
            // first entry of SelectedIndices does.
            ListViewItem focused = macroStepList.FocusedItem;
            return focused != null && focused.Selected ? focused.Index : macroStepList.SelectedIndices[0];
        }
    }

    /// <summary>
    /// Shows the selected macro's steps and initial variables.
    /// </summary>
    private void ShowSelectedMacroSteps()
    {
        FillStepList();
        FillVariableList();
    }

    /// <summary>
    /// Lists the selected macro's steps: the title indented by the step's indent in its text
    /// colour, grey when disabled, on a red background when it has a breakpoint.
    /// </summary>
    private void FillStepList()
    {
        macroStepList.BeginUpdate();
        macroStepList.Items.Clear();
        // The step images are cleared together with the items, since each item's image index
        // points into this list.
        macroStepImages.Images.Clear();
        if (SelectedMacro != null)
        {
            foreach (IStep step in SelectedMacro.GetCloneOfSteps())
            {
                // Four spaces per indent level, so indent 2 gives eight leading spaces.
                string title = new string(' ', 4 * step.Indent) + step.Title + (step.Enabled ? "" : " (disabled)");
                ListViewItem item = new ListViewItem(new string[] { title, step.Summary }, ImageIndex(macroStepImages, step.Icon));
                // A disabled step is shown grey whatever its own text colour.
                item.ForeColor = step.Enabled ? Color.FromArgb(step.TextColorInArgb) : SystemColors.GrayText;
                if (step.Breakpoint)
                {
                    item.BackColor = Color.MistyRose;
                }
                macroStepList.Items.Add(item);
            }
        }
        macroStepList.EndUpdate();
    }

    internal void SelectStep(int index)
    {
        foreach (ListViewItem item in macroStepList.Items)
        {
            // All other steps are deselected, so an index of -1 or one out of range leaves nothing
            // selected.
            item.Selected = item.Index == index;
        }
        if (index >= 0 && index < macroStepList.Items.Count)
        {
            macroStepList.FocusedItem = macroStepList.Items[index];
            macroStepList.Items[index].EnsureVisible();
        }
    }

    /// <summary>
    /// Changes the selected macro's step list: the change gets a copy of the steps and the index of
    /// the selected step (-1 for none) and answers the index to select afterwards. The steps go
    /// back into the macro and the list is shown again.
    /// </summary>
    private void ChangeSteps(Func<List<IStep>, int, int> change)
    {
        MacroObject macro = SelectedMacro;
        // The change works on a copy. The macro changes only at SetStepsFrom, so an exception
        // inside the change leaves the macro as it was.
        List<IStep> steps = macro.GetCloneOfSteps();
        // The change must answer an index between -1 and the step count minus one; any other index
        // selects nothing.
        int selected = change(steps, SelectedStepIndex);
        macro.SetStepsFrom(steps);
        FillStepList();
        SelectStep(selected);
    }

    /// <summary>
    /// Makes a step of the given kind, from its template when the local or else the global store
    /// holds one.
    /// </summary>
    private IStep NewStep(int id)
    {
        // A plain step is made first only to learn its TemplateId; it is dropped when a template
        // is found.
        IStep step = engine.StepFactory.CreateStep(id);
        // The local store is asked first, so its template wins over a global one with the same
        // TemplateId.
        foreach (IStepTemplateStore templates in new IStepTemplateStore[] { localTemplates, globalTemplates })
        {
            if (templates.ContainsTemplate(step.TemplateId))
            {
                return templates.CreateStepFromTemplate(step.TemplateId);
            }
        }
        return step;
    }

    /// <summary>
    /// Adds a new step of the given kind after the selected step (at the end when none is
    /// selected) and selects it.
    /// </summary>
    internal void AddStep(int id)
    {
        IStep step = NewStep(id);
        ChangeSteps((steps, index) =>
        {
            // For example, with step 2 selected the new step goes in at 3; with nothing selected
            // it is appended.
            int position = index < 0 ? steps.Count : index + 1;
            steps.Insert(position, step);
            return position;
        });
    }

    internal void DeleteSelectedStep()
    {
        ChangeSteps((steps, index) =>
        {
            // RunStepCommand guarantees a valid index here. The step after the deleted one is
            // selected, or the new last step; deleting the only step answers -1 and selects
            // nothing.
            steps.RemoveAt(index);
            return Math.Min(index, steps.Count - 1);
        });
    }

    /// <summary>
    /// Moves the selected step by delta places, within the list's ends.
    /// </summary>
    internal void MoveSelectedStep(int delta)
    {
        ChangeSteps((steps, index) =>
        {
            // The target place is clamped to the list's ends. With 5 steps, moving index 4 down
            // gives min(4, 5) = 4, so the step goes back where it was.
            int position = Math.Max(0, Math.Min(steps.Count - 1, index + delta));
            IStep step = steps[index];
            steps.RemoveAt(index);
            steps.Insert(position, step);
            return position;
        });
    }

    /// <summary>
    /// Changes the selected step's indent by delta levels; it does not go below zero.
    /// </summary>
    internal void IndentSelectedStep(int delta)
    {
        ChangeSteps((steps, index) =>
        {
            // Outdenting a step that is already at 0 leaves it at 0.
            steps[index].Indent = Math.Max(0, steps[index].Indent + delta);
            return index;
        });
    }

    internal void ToggleSelectedStepEnabled()
    {
        ChangeSteps((steps, index) =>
        {
            steps[index].Enabled = !steps[index].Enabled;
            return index;
        });
    }

    internal void ToggleSelectedStepBreakpoint()
    {
        ChangeSteps((steps, index) =>
        {
            steps[index].Breakpoint = !steps[index].Breakpoint;
            return index;
        });
    }

    internal void SetSelectedStepColor(Color color)
    {
        ChangeSteps((steps, index) =>
        {
            // The colour is stored as one packed ARGB integer.
            steps[index].TextColorInArgb = color.ToArgb();
            return index;
        });
    }

    /// <summary>
    /// Edits the selected step in the step dialog, which offers the macro's variables and the two
    /// template stores; OK puts the edited step into the macro. The permanent template store is
    /// saved afterwards, as the dialog's menu may have changed it.
    /// </summary>
    private void EditSelectedStep()
    {
        MacroObject macro = SelectedMacro;
        int index = SelectedStepIndex;
        List<IStep> steps = macro.GetCloneOfSteps();
        // The dialog gets the step object out of the copied list. The macro changes only if OK
        // writes that copy back; Cancel drops it.
        using (TemplateStepDialog dialog = new TemplateStepDialog(steps[index], macro.GetCloneOfVariables(), localTemplates, globalTemplates))
        {
            // The dialog is centred on the form, and never placed left of or above the form when
            // it is larger. For example, a form 800 wide and a dialog 500 wide give Left + 150.
            dialog.Location = new Point(Left + Math.Max(0, (Width - dialog.Width) / 2), Top + Math.Max(0, (Height - dialog.Height) / 2));
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                macro.SetStepsFrom(steps);
            }
        }
        // The templates are saved even after Cancel.
        SaveTemplates();
        FillStepList();
        SelectStep(index);
    }

    /// <summary>
    /// Runs a step list command when a macro and one of its steps are selected.
    /// </summary>
    private void RunStepCommand(Action command)
    {
        // Commands that index into the steps go through here, so they always get a selected step.
        if (SelectedMacro != null && SelectedStepIndex >= 0)
        {
            RunCommand(command);
        }
    }

    private void OnAddStepClick(object sender, EventArgs e)
    {
        if (SelectedMacro != null && categoryStepList.SelectedItems.Count > 0)
        {
            IStepInfo info = (IStepInfo)categoryStepList.SelectedItems[0].Tag;
            RunCommand(() => AddStep(info.UniqueId));
        }
    }

    private void OnEditStepClick(object sender, EventArgs e)
    {
        RunStepCommand(EditSelectedStep);
    }

    private void OnDeleteStepClick(object sender, EventArgs e)
    {
        RunStepCommand(DeleteSelectedStep);
    }

    private void OnMoveStepUpClick(object sender, EventArgs e)
    {
        RunStepCommand(() => MoveSelectedStep(-1));
    }

    private void OnMoveStepDownClick(object sender, EventArgs e)
    {
        RunStepCommand(() => MoveSelectedStep(1));
    }

    private void OnIndentStepClick(object sender, EventArgs e)
    {
        RunStepCommand(() => IndentSelectedStep(1));
    }

    private void OnOutdentStepClick(object sender, EventArgs e)
    {
        RunStepCommand(() => IndentSelectedStep(-1));
    }

    private void OnToggleStepEnabledClick(object sender, EventArgs e)
    {
        RunStepCommand(ToggleSelectedStepEnabled);
    }

    private void OnToggleBreakpointClick(object sender, EventArgs e)
    {
        RunStepCommand(ToggleSelectedStepBreakpoint);
    }

    private void OnStepColorClick(object sender, EventArgs e)
    {
        if (SelectedMacro == null || SelectedStepIndex < 0)
        {
            return;
        }
        using (ColorDialog dialog = new ColorDialog())
        {
            // The current colour is read from a fresh copy; the change itself goes through
            // ChangeSteps.
            dialog.Color = Color.FromArgb(SelectedMacro.GetCloneOfSteps()[SelectedStepIndex].TextColorInArgb);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // RunCommand runs at once, so dialog.Color is read before the dialog is disposed.
                RunCommand(() => SetSelectedStepColor(dialog.Color));
            }
        }
    }
    #endregion Step list

    #region Templates
    private static string LocalTemplateFile
    {
        get { return Path.Combine(AppDataPaths.AppDataFolder, "Templates.xml"); }
    }

    /// <summary>
    /// Reads the permanent step templates (a missing file gives an empty store); the templates
    /// saved for this session only start empty and are kept in memory.
    /// </summary>
    private void LoadTemplates()
    {
        StepTemplateCollectionImp local = new StepTemplateCollectionImp();
        local.LoadFromFile(LocalTemplateFile, engine);
        localTemplates = local;
        // The session store always starts empty and is never written to a file.
        globalTemplates = new StepTemplateCollectionImp();
    }

    private void SaveTemplates()
    {
        ((StepTemplateCollectionImp)localTemplates).SaveToFile(LocalTemplateFile);
    }
    #endregion Templates

    #region Variables
    /// <summary>
    /// Lists the selected macro's initial variables by name.
    /// </summary>
    private void FillVariableList()
    {
        variableList.BeginUpdate();
        variableList.Items.Clear();
        if (SelectedMacro != null)
        {
            List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>(SelectedMacro.GetCloneOfVariables());
            // The variables are sorted by name without regard to case, for display only; the
            // macro's own order is untouched.
            variables.Sort((a, b) => string.Compare(a.Key, b.Key, StringComparison.CurrentCultureIgnoreCase));
            foreach (KeyValuePair<string, string> variable in variables)
            {
                ListViewItem item = new ListViewItem(new string[] { variable.Key, variable.Value });
                // The Tag keeps the name apart from the display text.
                item.Tag = variable.Key;
                variableList.Items.Add(item);
            }
        }
        variableList.EndUpdate();
    }

    /// <summary>
    /// Adds the variable, or changes its initial value when the macro has it already.
    /// </summary>
    internal void SetVariable(string name, string value)
    {
        MacroObject macro = SelectedMacro;
        Dictionary<string, string> variables = macro.GetCloneOfVariables();
        // The indexer adds a new name or overwrites an existing value.
        variables[name] = value;
        macro.SetVariablesFrom(variables);
        FillVariableList();
    }

    internal void RemoveVariable(string name)
    {
        MacroObject macro = SelectedMacro;
        Dictionary<string, string> variables = macro.GetCloneOfVariables();
        // Removing a name the macro does not have changes nothing.
        variables.Remove(name);
        macro.SetVariablesFrom(variables);
        FillVariableList();
    }

    private string SelectedVariable
    {
        get { return variableList.SelectedItems.Count == 0 ? null : (string)variableList.SelectedItems[0].Tag; }
    }

    private void OnAddVariableClick(object sender, EventArgs e)
    {
        if (SelectedMacro == null)
        {
            return;
        }
        string name = AskName("Name of the new variable:", "");
        if (name.Length > 0)
        {
            // Unlike the name, the value is not trimmed. A cancelled value box gives an empty
            // string, which is still stored as the value.
            string value = Interaction.InputBox("Initial value of " + name + ":", "BriraVik", "");
            RunCommand(() => SetVariable(name, value));
        }
    }

    private void OnChangeVariableClick(object sender, EventArgs e)
    {
        string name = SelectedVariable;
        if (SelectedMacro == null || name == null)
        {
            return;
        }
        // The current initial value is offered as the default.
        string value = Interaction.InputBox("Initial value of " + name + ":", "BriraVik", SelectedMacro.GetCloneOfVariables()[name]);
        RunCommand(() => SetVariable(name, value));
    }

    private void OnRemoveVariableClick(object sender, EventArgs e)
    {
        string name = SelectedVariable;
        if (SelectedMacro != null && name != null)
        {
            RunCommand(() => RemoveVariable(name));
        }
    }
    #endregion Variables
}
