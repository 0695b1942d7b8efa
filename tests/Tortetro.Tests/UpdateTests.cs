/*
 * Exercises the update check and the error reporting of Module1 against a local HTTP server
 * serving a folder. Every web request is routed to that server through the default proxy, and a
 * visible window named FormMain stands in for the main window. Modal windows the code opens are
 * closed by timers on the UI thread, which tick inside the window's own message loop, so each call
 * under test returns once its window is gone. The tests then check temp files, the saved user
 * configuration and the error log.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Tortetro;
using Tortetro.Tests;
using Xunit;

public class UpdateTests : IDisposable
{
    private readonly string temp = TestSupport.Isolate("update");
    private readonly string www;
    private readonly TcpListener server;
    private readonly CONFIGURATION config;
    private readonly Form main = new Form { Name = "FormMain" };
    /// <summary>
    /// The record lies in the shared temp folder, not the isolated one, so it is deleted before and
    /// after each test to keep an earlier run from satisfying the wait.
    /// </summary>
    private readonly string setupRecord = Path.Combine(Path.GetTempPath(), "tortetro_setup.txt");

    public UpdateTests()
    {
        www = Path.Combine(temp, "www");
        Directory.CreateDirectory(Path.Combine(www, "daten"));
        // The test thread has no synchronization context of its own, so work posted back to the
        // current context would otherwise not run on this thread's message loop.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // The port is read back from the listener, so the 0 passed here need not be the port in
        // use.
        server = UpdateServer.Start(www, 0);
        // what http_proxy=http://127.0.0.1:PORT does for the program
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        File.Delete(setupRecord);
        config = Module1.LoadUserSettings();
        config.UPDATE[0].AUTOUPDATE = true;
        main.Show();
    }

    public void Dispose()
    {
        server.Stop();
        main.Dispose();
        File.Delete(setupRecord);
        Directory.Delete(temp, true);
    }

    private void ServeVersion(string version)
    {
        // The readme's text carries the version so its download can be checked; the setup is
        // copied from the test output folder.
        File.WriteAllText(Path.Combine(www, "daten", "version.xml"), "<UPDATE><VERSION>" + version + "</VERSION><FILE>liesmich.txt</FILE><FILE>tortetro_setup.exe</FILE></UPDATE>");
        File.WriteAllText(Path.Combine(www, "liesmich.txt"), "Neu in " + version);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tortetro_setup.exe"), Path.Combine(www, "tortetro_setup.exe"));
    }

    // Runs act on the UI thread once ready() holds (modal windows are closed this way).
    private static void When(Func<bool> ready, Action act)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        // The timer ticks on the UI thread, so act may touch controls; it is stopped first, so act
        // runs at most once.
        timer.Tick += (s, e) => { if (ready()) { timer.Stop(); act(); } };
        timer.Start();
    }

    private static Control Find(string form, string control)
    {
        return Application.OpenForms[form].Controls.Find(control, true)[0];
    }

    private CONFIGURATION SavedConfig()
    {
        CONFIGURATION saved = new CONFIGURATION();
        saved.ReadXml(Module1.GetUserConfigFile());
        return saved;
    }

    [Fact]
    public void NewerVersionIsFetchedAndSetupStarted()
    {
        ServeVersion("1.0.0.1");

        Module1.CheckForUpdate(config);

        // Polls up to 100 times at 100 ms, about ten seconds, for the record to appear.
        for (int i = 0; i < 100 && !File.Exists(setupRecord); i++)
            Thread.Sleep(100);
        Assert.Equal(Module1.GetProgramFile(), File.ReadAllText(setupRecord));
        Assert.Equal("Neu in 1.0.0.1", File.ReadAllText(Path.Combine(Path.GetTempPath(), "liesmich.txt")));
        Assert.True(main.IsDisposed);
        Assert.Equal(DateTime.Today, SavedConfig().UPDATE[0].LASTUPDATEDATETIME.Date);
    }

    [Fact]
    public void SameVersionSaysUpToDateAndOffersRepair()
    {
        ServeVersion("1.0.0.0");
        string state = null;
        // Waiting until buttonForceUpdate is visible ensures labelState already holds its final
        // text.
        When(() => Application.OpenForms["FormUpdate"] != null && Find("FormUpdate", "buttonForceUpdate").Visible, () =>
        {
            state = Find("FormUpdate", "labelState").Text;
            ((Button)Find("FormUpdate", "buttonClose")).PerformClick();
        });

        Module1.CheckForUpdate(config);

        Assert.Equal("Tortetro ist auf dem neuesten Stand.", state);
        Assert.False(File.Exists(setupRecord));
        Assert.False(main.IsDisposed);
        Assert.Equal(DateTime.Today, SavedConfig().UPDATE[0].LASTUPDATEDATETIME.Date);
    }

    [Fact]
    public void NoUpdateWindowWhenCheckedToday()
    {
        config.UPDATE[0].LASTUPDATEDATETIME = DateTime.Now;
        Module1.CheckForUpdate(config);
        // A check made today skips everything, so not even the date is saved.
        Assert.False(File.Exists(Module1.GetUserConfigFile()));
    }

    [Fact]
    public void FailedDownloadEndsInErrorLog()
    {
        // The proxy still points at the stopped port, so the download fails with a refused
        // connection whose message is expected in the log.
        server.Stop(); // nothing answers at the proxy address now
        bool shown = false;
        When(() => Application.OpenForms["FormException"] != null, () =>
        {
            shown = true;
            ((Button)Find("FormException", "buttonOk")).PerformClick();
        });

        Module1.CheckForUpdate(config);

        Assert.True(shown);
        string log = File.ReadAllText(Module1.GetConfigDir() + "fehler.log");
        Assert.Contains("DownloadUpdateVersionCallback(..): Die Versionsdaten konnten nicht heruntergeladen werden", log);
        Assert.Contains("refused", log);
    }

    [Fact]
    public void WindowThreadErrorReachesLogAsUnhandled()
    {
        Program.CatchErrors();
        try
        {
            bool shown = false;
            TestSupport.When("FormException", form => { shown = true; ((Button)Find("FormException", "buttonOk")).PerformClick(); });

            main.Resize += delegate { throw new InvalidOperationException("Fehler im Fenster"); };
            // Resize is raised inside the window's message handling, where the handler's exception
            // goes to Application.ThreadException instead of this test.
            main.Width += 100; // the resize message reaches the handler through the window's message handling
            Application.DoEvents();

            Assert.True(shown);
            Assert.Contains("[1] Program.cs Main(..): \r\nFehler im Fenster", File.ReadAllText(Module1.GetConfigDir() + "fehler.log"));
        }
        finally
        {
            // The handlers are static and would stay attached, so they are removed even if an
            // assert fails.
            Application.ThreadException -= Program.ThreadException;
            AppDomain.CurrentDomain.UnhandledException -= Program.UnhandledException;
        }
    }

    [Fact]
    public void SentReportReachesServer()
    {
        When(() => Application.OpenForms["FormException"] != null, () =>
        {
            Form form = Application.OpenForms["FormException"];
            // the page's link "Fehlerbericht senden" (#send); Mono's WebBrowser shows no page to click in
            form.GetType().GetMethod("webBrowser_Navigating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, new WebBrowserNavigatingEventArgs(new Uri("about:blank#send"), "") });
            ((Button)Find("FormException", "buttonOk")).PerformClick();
        });

        Module1.ShowErrorNew(1, "Test", "Fehler & mehr", "Quelle", "Stapel", "Ziel", "", "Test.h", "Test(..)");

        string log = File.ReadAllText(Module1.GetConfigDir() + "fehler.log");
        // The report is named by Module1.GetHashCode of the log text and is polled for up to about
        // five seconds.
        string report = Path.Combine(www, "reports", Module1.GetHashCode(log) + ".txt");
        for (int i = 0; i < 50 && !File.Exists(report); i++)
            Thread.Sleep(100);
        Assert.Equal(log, File.ReadAllText(report));
    }
}
