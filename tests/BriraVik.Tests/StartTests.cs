using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraVik.MacroBuilder;
using Microsoft.CSharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    static StartTests()
    {
        // As in Program.Main, whichever test class makes the first window.
        AppDomain.CurrentDomain.ResourceResolve += MissingResources.Resolve;
    }

    [Fact]
    public void ProgramMainOpensTheMainWindow()
    {
        // Program and its Main and mainForm members are non-public and found by name, so renaming
        // any of them breaks this test.
        Type program = typeof(MainForm).Assembly.GetType("Program");
        FieldInfo mainForm = program.GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static);
        Thread thread = new Thread(() => program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
        // Windows Forms needs a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        // A program thread that outlives the test must not keep the test run alive.
        thread.IsBackground = true;
        thread.Start();

        MainForm form = null;
        // Up to 200 × 100 ms (20 s) for the window to be created and shown.
        for (int i = 0; i < 200 && (form == null || !form.IsHandleCreated || !form.Visible); i++)
        {
            Thread.Sleep(100);
            form = (MainForm)mainForm.GetValue(null);
        }
        Assert.NotNull(form);
        Assert.True(form.Visible);
        // The test runner's own arguments are no macro paths: their error box closes with the window.
        for (int i = 0; i < 50 && thread.IsAlive; i++)
        {
            try
            {
                form.BeginInvoke(new Action(() =>
                {
                    // Only the program's own thread's windows: earlier tests' windows live on others.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => !open.InvokeRequired).ToList())
                    {
                        open.Close();
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                // The window is already gone; the loop only waits for the program to end.
            }
            // Up to 50 rounds of 400 ms. The test does not assert that the program thread ended.
            thread.Join(400);
        }
    }

    [Fact]
    public void WindowSizeAndPlaceAreKeptBetweenRuns()
    {
        MainForm form = new MainForm();
        form.Show();
        form.Location = new Point(40, 30);
        form.ClientSize = new Size(700, 500);
        form.Close();
        // What the next start finds must come from the settings file, not from memory.
        MainWindowSettings.Instance().WindowSize = new Size(0, 0);
        MainWindowSettings.Instance().WindowLocation = new Point(-1, -1);

        MainForm again = new MainForm();
        again.Show();
        Assert.Equal(new Size(700, 500), again.ClientSize);
        Assert.Equal(new Point(40, 30), again.Location);
        again.Close();
    }

    [Fact]
    public void RestoreIgnoresTinySizesOffScreenPlacesAndMinimizedState()
    {
        MainWindowSettings settings = MainWindowSettings.Instance();
        // Each value is one the restore must reject: width 150 is too small, x=-20 lies off
        // screen, and Minimized is not restored.
        settings.WindowSize = new Size(150, 600);
        settings.WindowLocation = new Point(-20, 10);
        settings.WindowState = FormWindowState.Minimized;
        using (Form form = new Form())
        {
            form.StartPosition = FormStartPosition.Manual;
            form.ClientSize = new Size(320, 240);
            form.Location = new Point(5, 6);
            WindowHelper.RestoreWindowState(settings, form);
            Assert.Equal(new Size(320, 240), form.ClientSize);
            Assert.Equal(new Point(5, 6), form.Location);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
        }
    }

    [Fact]
    public void ACutOffProfileStopsNoSettingsLoadedAfterIt()
    {
        string profile = Path.Combine(AppDataPaths.AppDataFolder, "Profile.xml");
        string repositories = Path.Combine(AppDataPaths.AppDataFolder, "Repositories.xml");
        // Kept so the user's repository list can be written back afterwards.
        string keptRepositories = File.Exists(repositories) ? File.ReadAllText(repositories) : null;
        List<string> folders = RepositoryFolderList.Instance().GetRepositoryFolders();
        List<string> keptFolders = new List<string>(folders);
        // A fresh start whose Profile.xml was cut off in the middle of a window element.
        folders.Clear();
        File.Delete(repositories);
        // The file ends inside an attribute. LoadAll must still go on to load the repositories,
        // which fall back to the Macros folder.
        File.WriteAllText(profile, "<Windows><Window Name=\"Main\" Left=\"abc\" Top=");
        try
        {
            SettingsPersistence.LoadAll();
            // folders is the same list the settings hold, so this sees what LoadAll put into it.
            Assert.Equal(new[] { Path.Combine(AppDataPaths.AppDataFolder, "Macros") }, folders);
        }
        finally
        {
            File.Delete(profile);
            if (keptRepositories != null)
            {
                File.WriteAllText(repositories, keptRepositories);
            }
            folders.Clear();
            // Restored in place, since the settings keep this same list object.
            folders.AddRange(keptFolders);
        }
    }

    [Fact]
    public void LauncherStartsTheExeBesideItWithQuotedArguments()
    {
        string folder = Path.Combine(Path.GetTempPath(), "Launcher-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        // Found beside the test assembly, in the build output.
        string launcher = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StartTests).Assembly.CodeBase).LocalPath), "BriraVik.Launcher.exe");
        File.Copy(launcher, Path.Combine(folder, "BriraVik.Launcher.exe"));
        string record = Path.Combine(folder, "args.txt");
        // A BriraVik.exe that writes down the arguments it was started with.
        CompilerParameters parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(folder, "BriraVik.exe") };
        CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
            "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\"" + record + "\", string.Join(\"|\", a)); } }");
        Assert.Empty(results.Errors);

        // The launcher path and "two words" are quoted, so the fake exe must receive "two words"
        // as a single argument.
        Process process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "BriraVik.Launcher.exe") + "\" \"two words\" one") { UseShellExecute = false });
        Assert.True(process.WaitForExit(30000));
        // The launcher may exit before the started exe writes its file: poll up to 10 s, then
        // allow 200 ms for the write to finish.
        for (int i = 0; i < 100 && !File.Exists(record); i++)
        {
            Thread.Sleep(100);
        }
        Thread.Sleep(200);
        Assert.Equal("two words|one", File.ReadAllText(record));
    }
}
