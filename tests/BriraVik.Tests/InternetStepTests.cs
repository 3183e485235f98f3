using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BriraVik.MacroBuilder;
using Xunit;

/// <summary>
/// An HTTP server on 127.0.0.1 for the tests: it serves Files by name in blocks of 1024 bytes,
/// Delay milliseconds apart, answers a range request with the rest from its offset (unless Ranges
/// is off) and anything else with 404.
/// </summary>
internal sealed class LocalServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
    public readonly List<string> RangesAsked = new List<string>();
    public bool Ranges = true;
    public int Delay;
    public readonly string Url;

    public LocalServer()
    {
        // Binding to port 0 makes the system pick a free port. The listener is stopped only to
        // free that port for the HttpListener.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        listener.Prefixes.Add(Url);
        listener.Start();
        // GetContext throws once Dispose closes the listener, and the empty catch then ends this
        // background loop.
        new Thread(delegate ()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    // Each request is answered on the thread pool, so a slow download never holds
                    // up the next request.
                    ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
                }
            }
            catch (Exception)
            {
            }
        }) { IsBackground = true }.Start();
    }

    private void Answer(HttpListenerContext context)
    {
        try
        {
            byte[] data;
            // The file key is the path without its leading slash. That makes "" the root and keeps
            // the slash in "dir/".
            if (!Files.TryGetValue(context.Request.Url.AbsolutePath.Substring(1), out data))
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            int start = 0;
            string range = context.Request.Headers["Range"];
            if (range != null)
            {
                // Requests are answered on several pool threads at once, so adding to the list
                // needs the lock.
                lock (RangesAsked)
                {
                    RangesAsked.Add(range);
                }
                // With Ranges off, the range is still recorded, but the whole file goes out with
                // status 200 and the client must start over.
                if (Ranges)
                {
                    // Only the open-ended form "bytes=N-" is read. "bytes=1000-" on 3000 bytes
                    // gives start 1000 and "bytes 1000-2999/3000".
                    start = int.Parse(range.Substring("bytes=".Length).TrimEnd('-'));
                    context.Response.StatusCode = 206;
                    context.Response.AddHeader("Content-Range", "bytes " + start + "-" + (data.Length - 1) + "/" + data.Length);
                }
            }
            // This is the length of what is sent: 3000 - 1000 = 2000 after a resume.
            context.Response.ContentLength64 = data.Length - start;
            for (int i = start; i < data.Length; i += 1024)
            {
                context.Response.OutputStream.Write(data, i, Math.Min(1024, data.Length - i));
                context.Response.OutputStream.Flush();
                // The pause after each block stretches a download so a test can see its progress
                // or stop it midway.
                Thread.Sleep(Delay);
            }
            context.Response.Close();
        }
        catch (Exception)
        {
            // The client went away, as a stopped download does.
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}

public class InternetStepTests : IDisposable
{
    static InternetStepTests()
    {
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    private readonly InternetStepFactory factory = new InternetStepFactory();
    private readonly LocalServer server = new LocalServer();
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    /// <summary>
    /// 3000 bytes counting 0..255 over and over, so a part written at the wrong offset shows in the
    /// content. This is three blocks: 1024, 1024 and 952 bytes.
    /// </summary>
    private readonly byte[] data = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();

    public InternetStepTests()
    {
        Directory.CreateDirectory(folder);
        server.Files["data.bin"] = data;
    }

    public void Dispose()
    {
        server.Dispose();
        Directory.Delete(folder, true);
    }

    private static IExecutionContext Context
    {
        get { return new MacroExecutionContext(new ResourceLocation(null, "Tests", "Download"), "", "", "", 1, null, null); }
    }

    private string Saved
    {
        get { return Path.Combine(folder, "data.bin"); }
    }

    [Theory]
    [InlineData(15001)]
    [InlineData(15002)]
    public void EachStepIsListedAndKeepsItsSettingsThroughSaveLoadAndClone(int id)
    {
        Assert.Equal("Internet", factory.AvailableCategories().Single().Category);
        Assert.Contains(id, factory.AvailableSteps().Select(info => info.UniqueId));
        IStep step = factory.CreateStep(id);
        FieldInfo[] settings = step.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(SaveInApplyAttribute), false)).ToArray();
        foreach (FieldInfo setting in settings)
        {
            // Strings get markup characters and the field's name, so each value differs and must
            // survive XML escaping. Bools are flipped from their default. Any other setting must
            // take an int.
            setting.SetValue(step, setting.FieldType == typeof(string) ? "a <b> " + setting.Name : setting.FieldType == typeof(bool) ? !(bool)setting.GetValue(step) : (object)7);
        }
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("Step");
        doc.AppendChild(root);
        step.Save(root);
        IStep loaded = factory.CreateStep(id);
        loaded.Load(root);
        foreach (IStep copy in new[] { loaded, step.Clone() })
        {
            Assert.Equal(settings.Select(s => s.GetValue(step)), settings.Select(s => s.GetValue(copy)));
        }
    }

    [Theory]
    [InlineData(15001, "urlsBox")]
    [InlineData(15002, "urlBox")]
    public void EditorRefusesAnEmptyAddress(int id, string box)
    {
        IStep step = factory.CreateStep(id);
        IStepEditControl editor = TextStepTests.Editor(step);
        Control url = TextStepTests.Field<Control>(editor, box);
        // Every input box is filled first, so the address is the only thing that can cause the
        // refusal.
        foreach (InputTextBox input in editor.UserControl.Controls.OfType<InputTextBox>())
        {
            input.Text = "x";
        }
        // A lone space must count as empty.
        url.Text = " ";
        Assert.False(editor.ApplyChanges());
        Assert.NotEqual("", TextStepTests.Field<ErrorProvider>(editor, "errorProvider").GetError(url));

        url.Text = "http://127.0.0.1/";
        Assert.True(editor.ApplyChanges());
        Assert.Equal("http://127.0.0.1/", step.GetType().GetProperty(id == 15001 ? "Urls" : "Url").GetValue(step));
    }

    [Fact]
    public void DownloadTriesTheMirrorsInOrderAndPutsTheSavedFileIntoTheVariable()
    {
        DownloadStep step = (DownloadStep)factory.CreateStep(15001);
        // The first mirror answers 404. The second only works once @@url@@ is replaced from the
        // variable "url".
        step.Urls = server.Url + "missing.bin\r\n@@url@@data.bin";
        step.Folder = folder;
        step.Variable = "path";
        Assert.Equal(Saved, VariableRunTests.RunSteps(new[] { "path=", "url=" + server.Url }, step)["path"]);
        Assert.Equal(data, File.ReadAllBytes(Saved));
    }

    [Fact]
    public void DownloadShowsItsProgressAndAStoppedRunStopsIt()
    {
        // 300 blocks of 1 KiB, 20 ms apart, take about six seconds. That is long enough to see a
        // percent between 1 and 99 and to stop before the end.
        server.Files["data.bin"] = new byte[300 * 1024];
        server.Delay = 20;
        MainForm form = MacroTests.OpenWindow();
        MacroObject macro = RunTests.NewMacro(form, new string[0], new DownloadStep { Urls = server.Url + "data.bin", Folder = folder });
        macro.Execute();
        Assert.True(RunTests.Pump(() => Regex.IsMatch(RunTests.StatusText(form), "^Download a file \\([1-9][0-9]?%\\)$")));
        macro.StopExecution(true, 0);
        Assert.True(RunTests.Pump(() => macro.ExecutingThreadCount == 0));
        long length = new FileInfo(Saved).Length;
        // After the stop, the file may keep what it has but must not grow to the full 300 KiB.
        Thread.Sleep(300);
        Assert.InRange(new FileInfo(Saved).Length, length, 300 * 1024 - 1);
        form.Close();
    }

    [Fact]
    public void PartFileIsResumedWithProgressCountingItAndRestartedWhenTheServerSendsAll()
    {
        // A 1000-byte part file: resuming must ask for "bytes=1000-" and append the remaining 2000
        // bytes.
        File.WriteAllBytes(Saved, data.Take(1000).ToArray());
        List<int> percents = new List<int>();
        FileDownloader downloader = new FileDownloader(Context);
        downloader.AddProgressListener((sender, e) => percents.Add(e.Percent));
        downloader.DownloadFile(server.Url + "data.bin", folder, true);
        Assert.Equal(data, File.ReadAllBytes(Saved));
        Assert.Equal(new[] { "bytes=1000-" }, server.RangesAsked);
        // The part already counts, so 1000 of 3000 is 33%. Any report after new bytes arrive is at
        // least 34.
        Assert.InRange(percents.First(), 34, 99);
        Assert.Equal(100, percents.Last());

        // The server now ignores the range and sends all 3000 bytes. Appending them would give
        // 4000, so the part must be replaced.
        server.Ranges = false;
        File.WriteAllBytes(Saved, data.Take(1000).ToArray());
        downloader.DownloadFile(server.Url + "data.bin", folder, true);
        Assert.Equal(data, File.ReadAllBytes(Saved));

        // Without resume, an existing file is overwritten whatever it holds.
        File.WriteAllBytes(Saved, new byte[10]);
        downloader.DownloadFile(server.Url + "data.bin", folder, false);
        Assert.Equal(data, File.ReadAllBytes(Saved));
        Assert.Equal(100, new DownloadProgressEventArgs(0, 5).Percent);
    }

    [Fact]
    public void MirrorsStopAtTheFirstThatWorksAndWhenAllFailTheLastErrorIsThrown()
    {
        FileDownloader downloader = new FileDownloader(Context);
        // The unknown scheme fails, the second address works, and the third is never tried; its
        // 404 would otherwise throw.
        downloader.DownloadFiles(new List<string> { "nothing://x", server.Url + "data.bin", server.Url + "missing.bin" }, folder, false);
        Assert.Equal(Saved, downloader.DownloadedFilename);
        // A 404, then an unsupported scheme: the error thrown is the one from the last mirror.
        Assert.Throws<NotSupportedException>(() => downloader.DownloadFiles(new List<string> { server.Url + "missing.bin", "nothing://x" }, folder, false));
        Assert.Throws<ArgumentException>(() => downloader.DownloadFiles(new List<string>(), folder, false));
    }

    [Fact]
    public void APartFileInAFolderGivenAsAShareIsResumedThere()
    {
        // The test folder is written in the "\\" share form. The part file written through the
        // local path must be found and resumed through it.
        string share = "\\\\" + folder.Substring(1).Replace('/', '\\');
        File.WriteAllBytes(Saved, data.Take(1000).ToArray());
        FileDownloader downloader = new FileDownloader(Context);
        downloader.DownloadFile(server.Url + "data.bin", share, true);
        Assert.Equal(Path.Combine(share, "data.bin"), downloader.DownloadedFilename);
        Assert.Equal(data, File.ReadAllBytes(Saved));
    }

    [Fact]
    public void TheSavedFileIsNamedWithoutTheQueryAndAfterTheFolderOrHostAnAddressEndsIn()
    {
        // Names come from the last folder ("dir/" gives "dir") or from the host when the path is
        // empty.
        server.Files["dir/"] = data;
        server.Files[""] = data;
        FileDownloader downloader = new FileDownloader(Context);
        foreach (string[] pair in new[] { new[] { "data.bin?x=1", "data.bin" }, new[] { "dir/", "dir" }, new[] { "", "127.0.0.1" } })
        {
            downloader.DownloadFile(server.Url + pair[0], folder, false);
            Assert.Equal(Path.Combine(folder, pair[1]), downloader.DownloadedFilename);
            Assert.Equal(data, File.ReadAllBytes(downloader.DownloadedFilename));
        }
    }

    [Fact]
    public void ABackgroundDownloadHandsItsFailureToTheCompletedHandlers()
    {
        FileDownloader downloader = new FileDownloader(Context);
        List<Exception> errors = new List<Exception>();
        AutoResetEvent done = new AutoResetEvent(false);
        long length = -1;
        // The length is read inside the handler, so the saved file must be complete when the
        // handlers run.
        downloader.AddCompletedHandler((sender, e) => { errors.Add(((AsyncCompletedEventArgs)e).Error); length = File.Exists(Saved) ? new FileInfo(Saved).Length : -1; done.Set(); });
        downloader.DownloadFileAsync(server.Url + "missing.bin", folder, false);
        Assert.True(done.WaitOne(10000));
        // The event resets itself, so each wait takes exactly one completion.
        downloader.DownloadFilesAsync(new List<string> { "nothing://x", server.Url + "data.bin" }, folder, false);
        Assert.True(done.WaitOne(10000));
        Assert.IsType<WebException>(errors[0]);
        Assert.Null(errors[1]);
        Assert.Equal(Saved, downloader.DownloadedFilename);
        Assert.Equal(data.Length, length);
    }

    [Fact]
    public void WebPageStepPutsThePageIntoTheVariableAttachingByTitleAndTimingOut()
    {
        // The title is unique, so attaching can only find the window the first step opened.
        string title = "Local " + Guid.NewGuid().ToString("N");
        string page = Path.Combine(folder, "page.html");
        File.WriteAllText(page, "<html><head><title>" + title + "</title></head><body><p>From a file</p></body></html>");
        server.Files["page.html"] = System.Text.Encoding.UTF8.GetBytes("<html><body>From the server</body></html>");
        // 4096 bytes in four blocks, 700 ms apart, take about 2.8 s, well past the one-second
        // timeout.
        server.Files["slow.html"] = new byte[4096];
        server.Delay = 700;
        Dictionary<string, string> seen = VariableRunTests.RunSteps(new[] { "file=", "served=", "late=no" },
            new WebPageStep { Url = new Uri(page).AbsoluteUri, Variable = "file" },
            new WebPageStep { Url = server.Url + "page.html", Attach = true, WindowTitle = title, Variable = "served" },
            new WebPageStep { Url = server.Url + "slow.html", Timeout = 1, FailureAction = FailureActionType.SetVariable, OnFailureVariableName = "late", OnFailureVariableValue = "yes" });
        Assert.Contains("<p>From a file</p>", seen["file"]);
        Assert.Equal("<html><body>From the server</body></html>", seen["served"]);
        Assert.Equal("yes", seen["late"]);
    }

    [Fact]
    public void PickerOpensFromTheEditorOnTheStepsAddress()
    {
        Form host = new Form();
        IStepEditControl editor = TextStepTests.Editor(new WebPageStep { Url = server.Url + "page.html" });
        host.Controls.Add(editor.UserControl);
        host.Show();
        string opened = null;
        // PerformClick shows the picker modally and blocks this thread. A pool thread waits for
        // the picker and closes it on its own thread through BeginInvoke.
        ThreadPool.QueueUserWorkItem(delegate
        {
            BrowserForm picker = null;
            RunTests.WaitFor(() => (picker = Application.OpenForms.OfType<BrowserForm>().FirstOrDefault()) != null && picker.Visible);
            picker.BeginInvoke(new Action(() => { opened = picker.State.Url; picker.DialogResult = DialogResult.Cancel; }));
        });
        TextStepTests.Field<Button>(editor, "pickButton").PerformClick();
        Assert.Equal(server.Url + "page.html", opened);
        host.Close();
    }
}
