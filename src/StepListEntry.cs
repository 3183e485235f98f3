/*
 * Carries an immutable step description made of a unique id, title, category and icon, set once in
 * the constructor and exposed read-only through IStepInfo.
 */
using System.Drawing;
using System.Windows.Forms;

public class StepListEntry : IStepInfo
{
    private readonly int m_uniqueId;
    private readonly string m_title;
    private readonly string m_category;
    private readonly Icon m_icon;

    public StepListEntry(int uniqueId,
        string title,
        string category,
        Icon icon)
    {
        m_uniqueId = uniqueId;
        m_title = title;
        m_category = category;
        // The icon is kept by reference and not copied, so whoever supplied it controls when it is
        // disposed.
        m_icon = icon;
    }

    public int UniqueId
    {
        get { return m_uniqueId; }
    }

    public string Title
    {
        get { return m_title; }
    }

    public string Category
    {
        get { return m_category; }
    }

    public Icon Icon
    {
        get { return m_icon; }
    }
}
