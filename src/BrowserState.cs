/// <summary>
/// What the element picker (BrowserForm) is opened with: the address of the page it shows first.
/// </summary>
public class BrowserState
{
    public string Url { get; set; }
}
