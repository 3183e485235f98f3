// Stand-in for Internet Explorer's HTML document objects (mshtml, "Microsoft HTML Object
// Library"), which are not on this machine: the document of the browser stand-in (SHDocVw.cs)
// is the page read from its address, served as text. Only the members BrowserController and
// BrowserForm call.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace mshtml
{
    public class HTMLElement
    {
        internal HTMLElement(string html)
        {
            outerHTML = html;
        }

        public string outerHTML { get; private set; }
    }

    public class DispHTMLDocument
    {
        public string url { get; private set; } = "";
        public string title { get; private set; } = "";
        public string readyState { get; private set; } = "loading";
        public HTMLElement documentElement { get; private set; } = new HTMLElement("<html></html>");
        public HTMLElement body { get; private set; } = new HTMLElement("<body></body>");
        public string charset { get; private set; } = "";
        public string fileSize { get; private set; } = "";
        public string fileCreatedDate { get; private set; } = "";
        public string fileModifiedDate { get; private set; } = "";
        public string fileUpdatedDate { get; private set; } = "";

        // The page's frames are not read: it is served as one document.
        public object frames
        {
            get { return null; }
        }

        public void focus()
        {
            // A page without a window has nothing to focus.
        }

        /// <summary>
        /// Reads the page at the address; one that cannot be read gives a page telling why, as
        /// the browser shows. about: addresses give the empty page.
        /// </summary>
        internal void Load(string address)
        {
            string html = "<html><head></head><body></body></html>";
            url = address;
            try
            {
                if (!address.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
                {
                    using (WebResponse response = WebRequest.Create(address).GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        html = reader.ReadToEnd();
                        url = response.ResponseUri.ToString();
                        charset = reader.CurrentEncoding.WebName;
                        fileSize = reader.CurrentEncoding.GetByteCount(html).ToString();
                        bool local = response.ResponseUri.IsFile;
                        DateTime modified = local ? File.GetLastWriteTime(response.ResponseUri.LocalPath) : (response as HttpWebResponse)?.LastModified ?? DateTime.Now;
                        fileModifiedDate = Date(modified);
                        fileCreatedDate = Date(local ? File.GetCreationTime(response.ResponseUri.LocalPath) : modified);
                    }
                }
            }
            catch (Exception e)
            {
                html = "<html><head><title>The page cannot be shown</title></head><body>" + WebUtility.HtmlEncode(e.Message) + "</body></html>";
            }
            fileUpdatedDate = Date(DateTime.Now);
            Match match = Regex.Match(html, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            title = match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value).Trim() : url;
            match = Regex.Match(html, "<html.*</html>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            documentElement = new HTMLElement(match.Success ? match.Value : html);
            match = Regex.Match(html, "<body.*</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            body = new HTMLElement(match.Success ? match.Value : "<body></body>");
            readyState = "complete";
        }

        private static string Date(DateTime date)
        {
            return date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }
    }

    public class HTMLDocument : DispHTMLDocument
    {
    }

    public interface IHTMLFramesCollection2
    {
        int length { get; }
        object item(ref object pvarIndex);
    }

    public interface IHTMLWindow2
    {
        object document { get; }
    }

    public interface IHTMLSelectElement
    {
        int length { get; }
        object item(object name, object index);
    }

    public interface IHTMLOptionElement
    {
        string value { get; }
        string text { get; }
    }
}
