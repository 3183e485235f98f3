/*
 * Holds the settings shared by all macro steps and their XML persistence, and leaves identity,
 * display, editing and execution to subclasses. Save writes each shared setting as a child element
 * only when it differs from its default, then calls the subclass hook. Load reads those elements
 * back in any order and passes unknown elements to a second subclass hook. Clone creates an
 * instance of the runtime type and copies the shared settings onto it. FunctionalitySupported
 * combines the two virtual license properties to decide whether a step is available.
 */
using System;
using System.Drawing;
using System.Xml;

using BriraVik.Common.PersonalKnowledge;
using BriraVik.Exceptions;
using BriraVik.Exceptions.Base;

public abstract class MacroStep : IStep
{
    private bool m_breakpoint = false;
    private int m_indent = 0;

    protected MacroStep()
        : base()
    {
    }

    public abstract int UniqueId { get; }

    public abstract string Title { get; }

    public abstract string QuickHelpText { get; }

    public abstract string Summary { get; }

    public abstract Icon Icon { get; }

    public abstract IStepEditControl CreateStepEditControl(IVariableContainer args);

    public abstract StepResult Execute(IExecutionContext executionContext);

    /// <summary>
    /// Abstract base class must implement Clone fully, not leaving that to interface class
    /// </summary>
    public virtual IStep Clone()
    {
        // Activator.CreateInstance needs a public parameterless constructor on the runtime
        // subclass, or it throws MissingMethodException.
        Type type = this.GetType();
        object obj = Activator.CreateInstance(type);

        // The shared settings are copied through IStep properties, so any IStep target works. Both
        // objects are then passed to FieldCopier.CopyMarkedFields for the subclass's own state.
        CopyStepSettings(this, (IStep)obj);
        FieldCopier.CopyMarkedFields(this, obj);

        return (IStep)obj;
    }

    /// <summary>
    /// Assignment copies the values. Strings are immutable, so source and target can share them
    /// safely.
    /// </summary>
    protected static void CopyStepSettings(IStep source, IStep target)
    {
        target.Enabled = source.Enabled;
        target.Breakpoint = source.Breakpoint;
        target.Indent = source.Indent;
        target.TextColorInArgb = source.TextColorInArgb;

        target.FailureAction = source.FailureAction;
        target.OnFailureGoto = source.OnFailureGoto;
        target.OnFailureVariableName = source.OnFailureVariableName;
        target.OnFailureVariableValue = source.OnFailureVariableValue;
    }

    /// <summary>
    /// Saves all the fields.
    /// </summary>
    public void SaveFields(XmlElement root)
    {
        // Because only non-default values are written, a step with all defaults adds no child
        // elements, and LoadFields leaves those properties at their initial values.
        XmlDocument doc = root.OwnerDocument;

        // Enabled defaults to true, so only a disabled step writes this element, and its text is
        // bool.ToString of false.
        if (!this.Enabled)
        {
            XmlElement elementEnabled = doc.CreateElement(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᓍ"));
            elementEnabled.InnerText = Enabled.ToString();
            root.AppendChild(elementEnabled);
        }

        if (Breakpoint)
        {
            XmlElement elmBreakpoint = doc.CreateElement(StringDecoder.Decode("ᒫᓛᓎᓊᓔᓙᓘᓒᓗᓝ"));
            elmBreakpoint.InnerText = Breakpoint.ToString();
            root.AppendChild(elmBreakpoint);
        }

        if (Indent != 0)
        {
            XmlElement elmIndent = doc.CreateElement(StringDecoder.Decode("ᒲᓗᓍᓎᓗᓝ"));
            elmIndent.InnerText = Indent.ToString();
            root.AppendChild(elmIndent);
        }

        // Black is the default set in m_textColorInArgb.
        if (TextColorInArgb != Color.Black.ToArgb())
        {
            XmlElement elmColor = doc.CreateElement(StringDecoder.Decode("ᒽᓎᓡᓝᒬᓘᓕᓘᓛᒲᓗᒪᓛᓐᓋ"));
            // The color is stored as a signed decimal ARGB integer, which LoadFields reads back
            // with int.Parse. For example, opaque white is stored as -1.
            elmColor.InnerText = TextColorInArgb.ToString();
            root.AppendChild(elmColor);
        }

        // The enum is stored as its integer value rather than its name, so renumbering
        // FailureActionType changes what saved documents mean.
        if (FailureAction != FailureActionType.TerminateMacro)
        {
            XmlElement elmFailureAction = doc.CreateElement(StringDecoder.Decode("ᒯᓊᓒᓕᓞᓛᓎᒪᓌᓝᓒᓘᓗ"));
            elmFailureAction.InnerText = ((int)FailureAction).ToString();
            root.AppendChild(elmFailureAction);
        }

        // The three string settings count as unset when they are empty. Their backing fields start
        // as empty strings.
        if (OnFailureGoto.Length > 0)
        {
            XmlElement elmOnFailureGoto = doc.CreateElement(StringDecoder.Decode("ᒸᓗᒯᓊᓒᓕᓞᓛᓎᒰᓘᓝᓘ"));
            elmOnFailureGoto.InnerText = OnFailureGoto;
            root.AppendChild(elmOnFailureGoto);
        }

        if (OnFailureVariableName.Length > 0)
        {
            XmlElement elmOnFailureVariableName = doc.CreateElement(StringDecoder.Decode("ᒸᓗᒯᓊᓒᓕᓞᓛᓎᒿᓊᓛᓒᓊᓋᓕᓎᒷᓊᓖᓎ"));
            elmOnFailureVariableName.InnerText = OnFailureVariableName;
            root.AppendChild(elmOnFailureVariableName);
        }

        if (OnFailureVariableValue.Length > 0)
        {
            XmlElement elmOnFailureVariableValue = doc.CreateElement(StringDecoder.Decode("ᒸᓗᒯᓊᓒᓕᓞᓛᓎᒿᓊᓛᓒᓊᓋᓕᓎᒿᓊᓕᓞᓎ"));
            elmOnFailureVariableValue.InnerText = OnFailureVariableValue;
            root.AppendChild(elmOnFailureVariableValue);
        }
    }

    /// <summary>
    /// Sub classes that has any property that does not belong to my SaveToXml must overide this method
    /// </summary>
    public virtual void SaveFieldsWithoutSaveAttribute(XmlElement root)
    {
        // Usually we do nothing for subclasses.
    }

    public void LoadFields(XmlElement element)
    {
        // Child elements may come in any order. Names that match none of the branches are handed to
        // LoadFieldWithoutSaveAttr, which subclasses override for their own elements.
        foreach (XmlElement childElement in element.ChildNodes)
        {
            string name = childElement.Name;
            if (name == null)
            {
                continue;
            }

            // Each branch compares against the same encoded literal that SaveFields writes for
            // that property, so the save and load literals must change together.
            if (name == StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᓍ"))
            {
                try
                {
                    this.Enabled = bool.Parse(childElement.InnerText);
                }
                catch
                {
                    // Any parse failure is rethrown as the exception built by
                    // CreateMMDBaseException, with the bad text in its message. The original
                    // exception is not attached.
                    throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓟᓊᓕᓞᓎᒉᒑ")
                        + childElement.InnerText + StringDecoder.Decode("ᒒᒉᓏᓘᓛᒉᓝᓑᓎᒉᒋᒮᓗᓊᓋᓕᓎᓍᒋᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒗ"));
                }
            }
            else if (name == StringDecoder.Decode("ᒫᓛᓎᓊᓔᓙᓘᓒᓗᓝ"))
            {
                try
                {
                    this.Breakpoint = bool.Parse(childElement.InnerText);
                }
                catch
                {
                    throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓟᓊᓕᓞᓎᒉᒑ")
                        + childElement.InnerText + StringDecoder.Decode("ᒒᒉᓏᓘᓛᒉᓝᓑᓎᒉᒋᒫᓛᓎᓊᓔᓙᓘᓒᓗᓝᒋᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒗ"));
                }
            }
            else if (name == StringDecoder.Decode("ᒲᓗᓍᓎᓗᓝ"))
            {
                try
                {
                    this.Indent = int.Parse(childElement.InnerText);
                }
                catch
                {
                    throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓟᓊᓕᓞᓎᒉᒑ")
                        + childElement.InnerText + StringDecoder.Decode("ᒒᒉᓏᓘᓛᒉᓝᓑᓎᒉᒋᒲᓗᓍᓎᓗᓝᒋᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒗ"));
                }
            }
            else if (name == StringDecoder.Decode("ᒽᓎᓡᓝᒬᓘᓕᓘᓛᒲᓗᒪᓛᓐᓋ"))
            {
                try
                {
                    this.TextColorInArgb = int.Parse(childElement.InnerText);
                }
                catch
                {
                    throw ExceptionFactory.CreateMMDBaseException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓟᓊᓕᓞᓎᒉᒑ")
                            + childElement.InnerText + StringDecoder.Decode("ᒒᒉᓏᓘᓛᒉᓝᓑᓎᒉᒋᒽᓎᓡᓝᒬᓘᓕᓘᓛᒋᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒗ"));
                }
            }
            else if (name == StringDecoder.Decode("ᒯᓊᓒᓕᓞᓛᓎᒪᓌᓝᓒᓘᓗ"))
            {
                try
                {
                    // The cast accepts any integer, including values that name no
                    // FailureActionType member. Only FormatException is translated here, so an
                    // OverflowException from a number outside the int range propagates unchanged.
                    this.FailureAction = (FailureActionType)int.Parse(childElement.InnerText);
                }
                catch (FormatException)
                {
                    throw new FormatException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓟᓊᓕᓞᓎᒉᒑ")
                        + childElement.InnerText + StringDecoder.Decode("ᒒᒉᓙᓛᓘᓟᓒᓍᓎᓍᒉᓏᓘᓛᒉᓝᓑᓎᒉᒋ") + childElement.Name
                        + StringDecoder.Decode("ᒋᒉᓙᓊᓛᓊᓖᓎᓝᓎᓛᒉᓒᓗᒉᓝᓑᓎᒉᓁᒶᒵᒉᓍᓘᓌᓞᓖᓎᓗᓝᒗ"));
                }
            }
            else if (name == StringDecoder.Decode("ᒸᓗᒯᓊᓒᓕᓞᓛᓎᒰᓘᓝᓘ"))
            {
                // The three string settings are taken verbatim, including any whitespace, without
                // validation.
                this.OnFailureGoto = childElement.InnerText;
            }
            else if (name == StringDecoder.Decode("ᒸᓗᒯᓊᓒᓕᓞᓛᓎᒿᓊᓛᓒᓊᓋᓕᓎᒷᓊᓖᓎ"))
            {
                this.OnFailureVariableName = childElement.InnerText;
            }
            else if (name == StringDecoder.Decode("ᒸᓗᒯᓊᓒᓕᓞᓛᓎᒿᓊᓛᓒᓊᓋᓕᓎᒿᓊᓕᓞᓎ"))
            {
                this.OnFailureVariableValue = childElement.InnerText;
            }
            else
            {
                // The base LoadFieldWithoutSaveAttr throws. A subclass that writes extra elements
                // in SaveFieldsWithoutSaveAttribute must therefore override it to accept those
                // elements, or loading fails.
                LoadFieldWithoutSaveAttr(childElement);
            }
        }
    }

    /// <summary>
    /// Writes the shared settings, then the subclass's own elements.
    /// </summary>
    public void Save(XmlElement root)
    {
        // The shared elements come before the subclass's. LoadFields does not depend on this
        // order.
        SaveFields(root);
        SaveFieldsWithoutSaveAttribute(root);
    }

    public void Load(XmlElement root)
    {
        // Load has no separate subclass step: subclass elements are read through
        // LoadFieldWithoutSaveAttr in the same pass.
        LoadFields(root);
    }

    public virtual void LoadFieldWithoutSaveAttr(XmlElement element)
    {
        // The unrecognized element's name is appended to the message.
        throw ExceptionFactory.CreateCannotLoadMacroException(StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗᒉᓁᒶᒵᒉᓎᓕᓎᓖᓎᓗᓝᒣᒉ") + element.Name);
    }

    public bool Breakpoint
    {
        get { return m_breakpoint; }
        set { m_breakpoint = value; }
    }


    public int Indent
    {
        get { return m_indent; }
        set { m_indent = value; }
    }

    private bool m_enabled = true;
    public bool Enabled
    {
        get { return m_enabled; }
        set { m_enabled = value; }
    }

    /// <summary>
    /// SaveFields skips the color element when the value equals black. This default and that check
    /// must stay the same color, or a saved and reloaded step changes color.
    /// </summary>
    private int m_textColorInArgb = Color.Black.ToArgb();
    public int TextColorInArgb
    {
        get { return m_textColorInArgb; }
        set { m_textColorInArgb = value; }
    }


    /// <summary>
    /// The default is the decimal text of UniqueId; for example, 42 gives "42".
    /// </summary>
    public virtual string TemplateId { get { return UniqueId.ToString(); } }

    /// <summary>
    /// There is no initializer, so the value starts at the enum's zero value.
    /// </summary>
    public FailureActionType FailureAction { get; set; }

    private string m_onFailureGotoStep = "";
    public string OnFailureGoto { get { return m_onFailureGotoStep; } set { m_onFailureGotoStep = value; } }

    private string m_onFailureVariableToUpdate = "";
    public string OnFailureVariableName { get { return m_onFailureVariableToUpdate; } set { m_onFailureVariableToUpdate = value; } }

    private string m_onFailureVariableValue = "";
    public string OnFailureVariableValue { get { return m_onFailureVariableValue; } set { m_onFailureVariableValue = value; } }

    public virtual bool IsInMinimalLicenseSet
    {
        get
        {
            // Returning true makes FunctionalitySupported true without checking
            // RequiredLicenseLevel.
            return true;
        }
    }

    /// <summary>
    /// Notes that any class defined without license key has a RequrediLicenseLevel of infinite so 
    /// it cannot show up in this version.
    /// </summary>
    public virtual LicenseLevel RequiredLicenseLevel
    {
        get
        {
            // This level is consulted only for subclasses that override IsInMinimalLicenseSet to
            // return false.
            return LicenseLevel.Infinite;
        }
    }

    public bool FunctionalitySupported
    {
        get
        {
            // The minimal set short-circuits the check. Otherwise the StepSupportedFunctionality
            // singleton decides from RequiredLicenseLevel. For example, a step that overrides only
            // IsInMinimalLicenseSet is asked about LicenseLevel.Infinite.
            if (IsInMinimalLicenseSet)
            {
                return true;
            }

            return StepSupportedFunctionality.Instance.IsLicensLevelSupported(RequiredLicenseLevel);
        }
    }
}
