/*
 * Hosts an embedded web browser in a dialog and highlights the page element under the pointer.
 * Load creates the document mouse handlers and opens the start page. Each DocumentCompleted
 * attaches those handlers to the page and its frames, and Navigating detaches them before the next
 * page loads. Document_MouseMove and BrowserForm_MouseMove share highlightedElement and
 * originalStyle, so at most one element carries the highlight and its earlier style is put back
 * when it loses it. PickSelectOption lists a select element's options in a separate dialog and
 * stores the choice, while the buttons, address box and progress handlers drive navigation.
 */
using System;
using System.Windows.Forms;

public partial class BrowserForm : Form
{
    /// <summary>
    /// Inline style of the highlighted element as it was before highlighting; written back when the
    /// highlight moves or the pointer leaves the browser.
    /// </summary>
    private string originalStyle = StringDecoder.Decode("");

    private string value1 = StringDecoder.Decode("");
    public string Value1
    {
        get { return value1; }
        set { value1 = value; }
    }

    private string value2 = StringDecoder.Decode("");
    public string Value2
    {
        get { return value2; }
        set { value2 = value; }
    }

    private string value3 = StringDecoder.Decode("");
    public string Value3
    {
        get { return value3; }
        set { value3 = value; }
    }

    private string value4 = StringDecoder.Decode("");
    public string Value4
    {
        get { return value4; }
        set { value4 = value; }
    }

    private string value5 = StringDecoder.Decode("");
    public string Value5
    {
        get { return value5; }
        set { value5 = value; }
    }

    private string value6 = StringDecoder.Decode("");
    public string Value6
    {
        get { return value6; }
        set { value6 = value; }
    }

    private string value7 = StringDecoder.Decode("");
    public string Value7
    {
        get { return value7; }
        set { value7 = value; }
    }

    private string value8 = StringDecoder.Decode("");
    public string Value8
    {
        get { return value8; }
        set { value8 = value; }
    }

    private string value9 = StringDecoder.Decode("");
    public string Value9
    {
        get { return value9; }
        set { value9 = value; }
    }

    private string value10 = StringDecoder.Decode("");
    public string Value10
    {
        get { return value10; }
        set { value10 = value; }
    }

    /// <summary>
    /// Set only by PickSelectOption when its dialog returns OK; a cancelled or failed pick leaves
    /// the previous value in place.
    /// </summary>
    private string selectedOptionValue = StringDecoder.Decode("");
    public string SelectedOptionValue
    {
        get { return selectedOptionValue; }
        set { selectedOptionValue = value; }
    }

    private BrowserState state;
    public BrowserState State
    {
        get { return state; }
        set { state = value; }
    }

    #region Constructor
    public BrowserForm()
    {
        this.InitializeComponent();
    }
    #endregion
    #region C# Event methods
    private void BrowserForm_Load(object sender, EventArgs e)
    {
        // Kept in fields so that Navigating and DocumentCompleted remove exactly the delegates
        // they add.
        mouseDownHandler = new HtmlElementEventHandler(this.Document_MouseDown);
        mouseMoveHandler = new HtmlElementEventHandler(this.Document_MouseMove);
        this.OpenStartPage();
        // Matches the bar's height to the address box beside it.
        progressBar.Height = urlTextBox.Height;
    }
    private void BrowserForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.DetachFromPage();
    }
    private void Document_MouseMove(object sender, HtmlElementEventArgs e)
    {
        HtmlDocument doc = null;

        // A sender that is not an HtmlDocument throws here; the catch leaves doc null and the move
        // is ignored.
        try { doc = (HtmlDocument)sender; }
        catch { }
        if (doc != null)
        {
            try
            {
                HtmlElement element = doc.GetElementFromPoint(e.ClientMousePosition);
                // Still over the same element, so nothing changes and the saved style is not
                // overwritten with the highlighted one.
                if (element == highlightedElement)
                    return;
                if (highlightedElement != null)
                {
                    // Restore the previous element before deciding on the new one, so an element
                    // that cannot be picked still clears the old highlight.
                    highlightedElement.Style = originalStyle;
                    highlightedElement = null;
                }
                if (!this.IsPickable(element))
                    return;
                if (element != null)
                {
                    highlightedElement = element;
                    // Saved before the style is changed; the highlight declaration is then put in
                    // front of the element's own inline style.
                    originalStyle = element.Style;
                    highlightedElement.Style = StringDecoder.Decode("ᓋᓊᓌᓔᓐᓛᓘᓞᓗᓍᒖᓌᓘᓕᓘᓛᒣᒱᓒᓐᓑᓕᓒᓐᓑᓝᒤ") + originalStyle;
                }
            }
            catch { }
        }
    }
    #endregion

    private bool PickSelectOption(HtmlElement element)
    {
        {
            OptionPickerDialog dialog = null;

            try
            {
                // The select element is read through its COM interface so that its option list can
                // be walked by index.
                mshtml.IHTMLSelectElement selectElement = (mshtml.IHTMLSelectElement)element.DomElement;

                dialog = new OptionPickerDialog();

                int s = selectElement.length;
                for (int i = 0; i < s; i++)
                {
                    try
                    {
                        object index = i;
                        // Options that fail to read are skipped by the inner catch, so one bad
                        // option still lets the others be listed.
                        mshtml.IHTMLOptionElement optionElement = (mshtml.IHTMLOptionElement)selectElement.item(index, index);

                        // Each row shows the option value with image index 0, and the option text
                        // as a second column.
                        ListViewItem lv = new ListViewItem(optionElement.value, 0);
                        lv.SubItems.Add(new ListViewItem.ListViewSubItem(lv, optionElement.text));
                        dialog.OptionList().Items.Add(lv);

                    }
                    catch { }
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.SelectedOptionValue = dialog.ChosenValue();
                    // Returns true only on OK; cancel, or any exception while building or showing
                    // the dialog, falls through to false.
                    return true;
                }
            }
            catch { }
            finally
            {
                // The dialog is disposed on every path, including a successful return.
                if (dialog != null)
                {
                    try
                    {
                        dialog.Dispose();
                        dialog = null;
                    }
                    catch { }
                }
            }
        }
        return false;
    }

    #region Event methods
    private void UrlTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == (char)Keys.Enter)
        {
            // Marks the key handled so the text box does not process the Enter character itself.
            e.Handled = true;
            webBrowser.Navigate(urlTextBox.Text);
        }
    }

    private void RefreshButton_Click(object sender, EventArgs e)
    {
        try
        {
            // Any exception from the control is swallowed, as for Back and Forward, so a click
            // never surfaces an error.
            webBrowser.Refresh();
        }
        catch { }
    }

    private void BackButton_Click(object sender, EventArgs e)
    {
        try
        {
            webBrowser.GoBack();
        }
        catch { }
    }

    private void ForwardButton_Click(object sender, EventArgs e)
    {
        try
        {
            webBrowser.GoForward();
        }
        catch { }
    }

    private void BrowserForm_MouseMove(object sender, MouseEventArgs e)
    {
        // Pointer is on the form outside the browser's bounds, so the highlighted element gets its
        // saved style back.
        if (e.X < webBrowser.Bounds.Left || e.X > webBrowser.Bounds.Right || e.Y < webBrowser.Bounds.Top || e.Y > webBrowser.Bounds.Bottom)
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
                }
                catch { }
            }
        }
    }

    private void ListView_SizeChanged(object sender, EventArgs e)
    {
        // Gives the value column the remaining width; for the 773-pixel list that is 773 - 180 -
        // 50 = 543.
        valueColumnHeader.Width = listView.Width - nameColumnHeader.Width - 50;
    }

    private void WebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
        if (webBrowser.Document != null)
        {
            try
            {
                // Detach from the outgoing document so it stops raising hover and click events
                // once loading begins.
                webBrowser.Document.MouseDown -= mouseDownHandler;
                webBrowser.Document.MouseMove -= mouseMoveHandler;
            }
            catch { }
        }
        // Shown for the whole load; DocumentCompleted hides it again.
        progressPanel.Visible = true;
    }

    private void WebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
    {
    }

    private void StopButton_Click(object sender, EventArgs e)
    {
        webBrowser.Stop();
    }

    private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        if (webBrowser.Document != null)
        {
            try
            {
                // Removing before adding keeps a single subscription when DocumentCompleted fires
                // more than once for a page.
                webBrowser.Document.MouseDown -= mouseDownHandler;
                webBrowser.Document.MouseMove -= mouseMoveHandler;
                webBrowser.Document.MouseDown += mouseDownHandler;
                webBrowser.Document.MouseMove += mouseMoveHandler;

                if (webBrowser.Document.Window.Frames != null)
                {
                    // Frame documents raise their own mouse events, so each gets the same
                    // handlers; one try covers the whole loop, so an exception on any frame skips
                    // the frames after it.
                    foreach (HtmlWindow iframeWindow in webBrowser.Document.Window.Frames)
                    {
                        iframeWindow.Document.MouseDown -= mouseDownHandler;
                        iframeWindow.Document.MouseMove -= mouseMoveHandler;
                        iframeWindow.Document.MouseDown += mouseDownHandler;
                        iframeWindow.Document.MouseMove += mouseMoveHandler;
                    }
                }
            }
            catch { }
        }

        // Keeps the address box in step with the page actually loaded, including redirects and
        // Back/Forward.
        urlTextBox.Text = webBrowser.Url.ToString();
        progressPanel.Visible = false;
    }

    private void WebBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
    {
        try
        {
            // A negative progress value resets the bar to empty.
            if (e.CurrentProgress < 0)
            {
                progressBar.Maximum = 100;
                progressBar.Value = 0;
                return;
            }
            // Progress at or past its maximum shows a full bar on a 0 to 100 scale.
            if (e.CurrentProgress >= e.MaximumProgress)
            {
                progressBar.Maximum = 100;
                progressBar.Value = 100;
                return;
            }
            // Maximum is set before Value so the new value is never checked against the old
            // maximum; for example, 1200 of 5000 sets Maximum 5000, then Value 1200.
            progressBar.Maximum = (int)e.MaximumProgress;
            progressBar.Value = (int)e.CurrentProgress;
        }
        catch
        {
        }
    }
    #endregion
}
