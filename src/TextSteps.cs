using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// The base of the steps whose settings are the fields marked [SaveInApply] (so Clone copies
/// them), saved with the macro as one element each under the property's name (a backing field's)
/// or the field's name.
/// </summary>
public abstract class MarkedSettingsStep : MacroStep
{
    public override void SaveFieldsWithoutSaveAttribute(XmlElement root)
    {
        TextSteps.Save(root, this);
    }

    public override void LoadFieldWithoutSaveAttr(XmlElement element)
    {
        if (!TextSteps.Load(element, this))
        {
            base.LoadFieldWithoutSaveAttr(element);
        }
    }
}

/// <summary>
/// What the Text steps share: saving and loading their settings, the numbers their settings hold
/// and the rows of their editors.
/// </summary>
internal static class TextSteps
{
    private static IEnumerable<FieldInfo> Settings(MacroStep step)
    {
        return step.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
            .Where(field => field.IsDefined(typeof(SaveInApplyAttribute), false));
    }

    /// <summary>
    /// The property's name, from its backing field's name "&lt;Name&gt;k__BackingField", or the
    /// name of a field of its own.
    /// </summary>
    private static string ElementName(FieldInfo field)
    {
        int end = field.Name.IndexOf('>');
        return end < 0 ? field.Name : field.Name.Substring(1, end - 1);
    }

    internal static void Save(XmlElement root, MacroStep step)
    {
        foreach (FieldInfo field in Settings(step))
        {
            VariableSteps.Write(root, ElementName(field), field.GetValue(step));
        }
    }

    /// <summary>
    /// Returns false for an element that is none of the step's settings.
    /// </summary>
    internal static bool Load(XmlElement element, MacroStep step)
    {
        FieldInfo field = Settings(step).FirstOrDefault(setting => ElementName(setting) == element.Name);
        if (field == null)
        {
            return false;
        }
        field.SetValue(step, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, element.InnerText)
            : Convert.ChangeType(element.InnerText, field.FieldType, CultureInfo.InvariantCulture));
        return true;
    }

    /// <summary>
    /// The whole number a setting holds once its variable references are evaluated.
    /// </summary>
    internal static int Number(IExecutionContext executionContext, string setting)
    {
        return int.Parse(executionContext.Evaluate(setting).Trim(), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Gives an editor of the given number of rows its size; called before its rows are placed.
    /// </summary>
    internal static void Size(UserControl editor, int rows)
    {
        editor.ClientSize = new Size(440, 16 + rows * 28);
    }

    /// <summary>
    /// Places one editor row at the left edge, or at x: a label or check box with its text and,
    /// when given, the input beside it, which widens with the editor.
    /// </summary>
    internal static void Row(UserControl editor, int row, Control left, string text, Control input, int x = 8)
    {
        int y = 8 + row * 28;
        left.Text = text;
        left.SetBounds(x, y + 2, input == null ? 140 : 148 - x, 23);
        editor.Controls.Add(left);
        if (input != null)
        {
            input.SetBounds(150, y, 260, 23);
            input.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editor.Controls.Add(input);
        }
    }
}
