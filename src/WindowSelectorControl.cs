using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The two pages of ControlPropertiesEditor that say which window and which control ControlPropertiesStep
/// reads. On its own it picks a window: by title and class (patterns with * and ?) and handle,
/// with the options to take only visible windows and to activate the window first. Once
/// SetWindowControl links it to a window part it picks a control of that window instead: by text,
/// class, handle, its number among the matching controls and a rectangle (left, top, right,
/// bottom in the window) it lies in, with the options to take only visible, only enabled or only
/// the window's own controls. Each criterion counts when its box is ticked; its text may refer to
/// variables. The Pick menu fills the title and class (or text and class) from an open window or
/// from a control of the linked part's window.
/// </summary>
public class WindowSelectorControl : UserControl
{
    private const int RowHeight = 28;

    /// <summary>
    /// One criterion: its box and its inputs; rows 0 to 2 pick a window, rows 3 to 7 a control.
    /// </summary>
    private class Row
    {
        public readonly CheckBox Check = new CheckBox();
        public InputTextBox[] Inputs;
    }

    private readonly Row[] rows = new Row[8];
    private readonly CheckBox[] options = new CheckBox[5];
    private readonly Button optionsButton = new Button();
    private readonly Button pickButton = new Button();
    private readonly ContextMenuStrip pickMenu = new ContextMenuStrip();
    private readonly ErrorProvider errorProvider = new ErrorProvider();
    private WindowSelectorControl windowControl;
    private bool expanded = true;
    private bool autoHideSection;
    private bool autoHideMenu;

    public WindowSelectorControl()
    {
        string[] names = { "Title:", "Class:", "Handle:", "Text:", "Class:", "Handle:", "Number:", "Inside (l, t, r, b):" };
        for (int i = 0; i < rows.Length; i++)
        {
            Row row = rows[i] = new Row();
            row.Check.Text = names[i];
            row.Inputs = new InputTextBox[i == 7 ? 4 : 1];
            for (int j = 0; j < row.Inputs.Length; j++)
            {
                row.Inputs[j] = new InputTextBox();
                Controls.Add(row.Inputs[j]);
            }
            row.Check.CheckedChanged += delegate { Arrange(); };
            Controls.Add(row.Check);
        }
        string[] optionNames = { "Only visible windows", "Activate the window first", "Only visible controls", "Only enabled controls", "Only the window's own controls" };
        for (int i = 0; i < options.Length; i++)
        {
            options[i] = new CheckBox { Text = optionNames[i] };
            Controls.Add(options[i]);
        }
        optionsButton.Click += delegate { ExpandWindow(!expanded); };
        pickButton.Text = "Pick";
        pickButton.Click += delegate { FillPickMenu(); pickMenu.Show(pickButton, 0, pickButton.Height); };
        VisibleChanged += delegate { Arrange(); };
        Controls.Add(optionsButton);
        Controls.Add(pickButton);
        errorProvider.ContainerControl = this;
        AutoScroll = true;
        Arrange();
    }

    private bool ControlMode
    {
        get { return windowControl != null; }
    }

    /// <summary>
    /// Places the rows of the current part one under the other and the options under them when
    /// expanded; an unticked criterion's inputs are hidden when sections hide themselves, else
    /// only disabled; the Pick button hides itself, when asked to, while the menu would be empty.
    /// </summary>
    private void Arrange()
    {
        int y = 8;
        for (int i = 0; i < rows.Length; i++)
        {
            bool shown = (i >= 3) == ControlMode;
            Row row = rows[i];
            row.Check.Visible = shown;
            row.Check.SetBounds(8, y + 2, 140, 23);
            int width = 240 / row.Inputs.Length;
            for (int j = 0; j < row.Inputs.Length; j++)
            {
                row.Inputs[j].Visible = shown && (row.Check.Checked || !autoHideSection);
                row.Inputs[j].Enabled = row.Check.Checked;
                row.Inputs[j].SetBounds(150 + j * width, y, width - 4, 23);
            }
            y += shown ? RowHeight : 0;
        }
        pickButton.SetBounds(8, y, 80, 23);
        pickButton.Visible = !autoHideMenu || PickItems().Count > 0;
        optionsButton.SetBounds(96, y, 100, 23);
        optionsButton.Text = expanded ? "Options <<" : "Options >>";
        y += RowHeight;
        for (int i = 0; i < options.Length; i++)
        {
            bool shown = expanded && (i >= 2) == ControlMode;
            options[i].Visible = shown;
            options[i].SetBounds(8, y, 300, 23);
            y += shown ? RowHeight : 0;
        }
    }

    /// <summary>
    /// Offers the variables to every input.
    /// </summary>
    public void LoadVariables(Dictionary<string, string> variables)
    {
        foreach (Row row in rows)
        {
            foreach (InputTextBox input in row.Inputs)
            {
                input.InitWithArgs(variables);
            }
        }
    }

    /// <summary>
    /// Makes this a control picker for the window that the given part picks.
    /// </summary>
    public void SetWindowControl(WindowSelectorControl window)
    {
        windowControl = window;
        Arrange();
    }

    public void ExpandWindow(bool expand)
    {
        expanded = expand;
        Arrange();
    }

    public void AutoHideSection(bool hide)
    {
        autoHideSection = hide;
        Arrange();
    }

    public void AutoHideMenu(bool hide)
    {
        autoHideMenu = hide;
        Arrange();
    }

    /// <summary>
    /// The open windows, or the controls of the linked part's window, that Pick offers (as they
    /// are now, variable references left as written).
    /// </summary>
    private List<IntPtr> PickItems()
    {
        if (!ControlMode)
        {
            return WindowSteps.TopWindows();
        }
        IntPtr window = windowControl.FindNow();
        return window == IntPtr.Zero ? new List<IntPtr>() : WindowSteps.Children(window);
    }

    /// <summary>
    /// The first open window that the ticked title and class pick now; none when neither is ticked.
    /// </summary>
    private IntPtr FindNow()
    {
        if (!Option2Flag && !IsEnabled)
        {
            return IntPtr.Zero;
        }
        return WindowSteps.TopWindows().FirstOrDefault(window => WindowSteps.Matches(window, Option2Flag, Option2Text, IsEnabled, Description));
    }

    private void FillPickMenu()
    {
        pickMenu.Items.Clear();
        foreach (IntPtr window in PickItems())
        {
            string text = WindowSteps.Text(window);
            string windowClass = WindowSteps.ClassName(window);
            pickMenu.Items.Add(text + " [" + windowClass + "]", null, delegate
            {
                Row textRow = rows[ControlMode ? 3 : 0];
                Row classRow = rows[ControlMode ? 4 : 1];
                textRow.Inputs[0].Text = text;
                classRow.Inputs[0].Text = windowClass;
                textRow.Check.Checked = true;
                classRow.Check.Checked = true;
            });
        }
    }

    /// <summary>
    /// A ticked criterion of the current part needs its text (all four for the rectangle); each
    /// empty one is marked.
    /// </summary>
    public bool ValidateContents()
    {
        bool valid = true;
        errorProvider.Clear();
        for (int i = ControlMode ? 3 : 0; i < (ControlMode ? rows.Length : 3); i++)
        {
            foreach (InputTextBox input in rows[i].Inputs)
            {
                if (rows[i].Check.Checked && input.Text.Trim().Length == 0)
                {
                    errorProvider.SetError(input, "This field is required.");
                    valid = false;
                }
            }
        }
        return valid;
    }

    // The window part: title, class and handle, and its two options.
    public bool Option2Flag { get { return rows[0].Check.Checked; } set { rows[0].Check.Checked = value; } }

    public string Option2Text { get { return rows[0].Inputs[0].Text; } set { rows[0].Inputs[0].Text = value; } }

    public bool IsEnabled { get { return rows[1].Check.Checked; } set { rows[1].Check.Checked = value; } }

    public string Description { get { return rows[1].Inputs[0].Text; } set { rows[1].Inputs[0].Text = value; } }

    public bool IsLocked { get { return rows[2].Check.Checked; } set { rows[2].Check.Checked = value; } }

    public string Version { get { return rows[2].Inputs[0].Text; } set { rows[2].Inputs[0].Text = value; } }

    public bool IsDirty { get { return options[0].Checked; } set { options[0].Checked = value; } }

    public bool IsRequired { get { return options[1].Checked; } set { options[1].Checked = value; } }

    // The control part: handle (the first criterion the summary names), class, text, number and
    // rectangle, and its three options.
    public bool IsVisible { get { return rows[5].Check.Checked; } set { rows[5].Check.Checked = value; } }

    public string Group { get { return rows[5].Inputs[0].Text; } set { rows[5].Inputs[0].Text = value; } }

    public bool IsOptional { get { return rows[4].Check.Checked; } set { rows[4].Check.Checked = value; } }

    public string Caption { get { return rows[4].Inputs[0].Text; } set { rows[4].Inputs[0].Text = value; } }

    public bool IsReadOnly { get { return rows[3].Check.Checked; } set { rows[3].Check.Checked = value; } }

    public string Hint { get { return rows[3].Inputs[0].Text; } set { rows[3].Inputs[0].Text = value; } }

    public bool IsExpanded { get { return rows[6].Check.Checked; } set { rows[6].Check.Checked = value; } }

    public string Footer { get { return rows[6].Inputs[0].Text; } set { rows[6].Inputs[0].Text = value; } }

    public bool IsCollapsible { get { return rows[7].Check.Checked; } set { rows[7].Check.Checked = value; } }

    public string Prefix { get { return rows[7].Inputs[0].Text; } set { rows[7].Inputs[0].Text = value; } }

    public string Suffix { get { return rows[7].Inputs[1].Text; } set { rows[7].Inputs[1].Text = value; } }

    public string Kind { get { return rows[7].Inputs[2].Text; } set { rows[7].Inputs[2].Text = value; } }

    public string Option11Text { get { return rows[7].Inputs[3].Text; } set { rows[7].Inputs[3].Text = value; } }

    public bool Option11Flag { get { return options[2].Checked; } set { options[2].Checked = value; } }

    public bool IsFrozen { get { return options[3].Checked; } set { options[3].Checked = value; } }

    public bool IsSelectable { get { return options[4].Checked; } set { options[4].Checked = value; } }
}
