using System;
using System.Windows.Forms;

/// <summary>
/// Picking an element: a click on the page takes the element under the pointer, its values go
/// into Value1 to Value10 and into the list (a SELECT element also asks for one of its options).
/// </summary>
public partial class BrowserForm
{
    /// <summary>
    /// The names of Value1 to Value10, as the list shows them.
    /// </summary>
    internal static readonly string[] ValueNames = { "Tag", "Id", "Name", "Value", "Text", "Link", "Source", "Type", "Class", "Page" };

    /// <summary>
    /// Opens the page the state names.
    /// </summary>
    private void OpenStartPage()
    {
        if (State != null && !string.IsNullOrEmpty(State.Url))
        {
            urlTextBox.Text = State.Url;
            webBrowser.Navigate(State.Url);
        }
    }

    /// <summary>
    /// Takes the outline off and the handlers from the page.
    /// </summary>
    private void DetachFromPage()
    {
        if (webBrowser.Document != null)
        {
            try
            {
                if (highlightedElement != null)
                {
                    highlightedElement.Style = originalStyle;
                    highlightedElement = null;
                }
                webBrowser.Document.MouseDown -= mouseDownHandler;
                webBrowser.Document.MouseMove -= mouseMoveHandler;
            }
            catch { }
        }
    }

    /// <summary>
    /// Only the elements on the page can be picked, not the page itself.
    /// </summary>
    private bool IsPickable(HtmlElement element)
    {
        return element != null && !element.TagName.Equals("HTML", StringComparison.OrdinalIgnoreCase) && !element.TagName.Equals("BODY", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// A click picks the element under the pointer instead of acting on it.
    /// </summary>
    private void Document_MouseDown(object sender, HtmlElementEventArgs e)
    {
        HtmlElement element = ((HtmlDocument)sender).GetElementFromPoint(e.ClientMousePosition);
        if (!IsPickable(element))
        {
            return;
        }
        e.ReturnValue = false;
        if (highlightedElement != null)
        {
            highlightedElement.Style = originalStyle;
            highlightedElement = null;
        }
        if (element.TagName.Equals("SELECT", StringComparison.OrdinalIgnoreCase) && !PickSelectOption(element))
        {
            return;
        }
        selectedElement = element;
        string[] values = { element.TagName, element.Id, element.Name, element.GetAttribute("value"), element.InnerText, element.GetAttribute("href"),
            element.GetAttribute("src"), element.GetAttribute("type"), element.GetAttribute("className"), webBrowser.Url == null ? "" : webBrowser.Url.ToString() };
        Value1 = values[0] ?? "";
        Value2 = values[1] ?? "";
        Value3 = values[2] ?? "";
        Value4 = values[3] ?? "";
        Value5 = values[4] ?? "";
        Value6 = values[5] ?? "";
        Value7 = values[6] ?? "";
        Value8 = values[7] ?? "";
        Value9 = values[8] ?? "";
        Value10 = values[9];
        listView.Items.Clear();
        for (int i = 0; i < values.Length; i++)
        {
            if (!string.IsNullOrEmpty(values[i]))
            {
                listView.Items.Add(new ListViewItem(new[] { ValueNames[i], values[i] }, 0));
            }
        }
    }
}
