/*
 * Drives the uninstaller window against a fake installation in an isolated temp folder. The
 * constructor builds an install folder holding the default configuration and saves a user
 * configuration whose glossary path points at a separate folder. Each test then writes files and
 * an uninstaller.log, calls the private button handler by reflection and checks what is left on
 * disk and in the window. Message boxes raised during the handler are answered by a TestSupport
 * timer, which ticks while the box's modal loop pumps messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tortetro.Tests.TestSupport;

namespace Tortetro.Tests
{
    public class UninstallerTests : IDisposable
    {
        /// <summary>
        /// Isolate runs as a field initializer, before the constructor body, so the environment
        /// already points into the temp folder when the user settings are saved.
        /// </summary>
        private readonly string temp = TestSupport.Isolate("uninstall");
        private readonly string install;
        private readonly string glossaries;

        public UninstallerTests()
        {
            install = Path.Combine(temp, "install");
            glossaries = Path.Combine(temp, "glossare");
            Directory.CreateDirectory(Path.Combine(install, "daten"));
            CONFIGURATION config = new CONFIGURATION();
            config.ReadXml(Module1.GetDefaultConfigFile());
            config.WriteXml(Path.Combine(install, "daten", "konfiguration.xml"));
            // The glossary folder chosen in the wizard lives in the user's configuration only.
            config.EDITOR[0].GLOSSARPATH = glossaries;
            Module1.SaveUserSettings(config);
        }

        public void Dispose()
        {
            // Cleanup failures are swallowed so a locked file cannot fail a test that passed.
            try { Directory.Delete(temp, true); } catch (Exception) { }
        }

        private static void Write(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "x");
        }

        private static void Click(object form, string handler)
        {
            // Calls the private click handler directly with a null sender, so it runs
            // synchronously on the test thread.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void UninstallDeletesLoggedFilesFoldersGlossariesAndRoot()
        {
            Write(Path.Combine(install, "tortetro.exe"));
            Write(Path.Combine(install, "hilfe", "index.html"));
            Write(Path.Combine(install, "daten", "richtig.png"));
            Write(Path.Combine(glossaries, "Latein", "Latein.xml"));
            Write(Path.Combine(glossaries, "Latein", "bilder", "1.pic"));
            Write(Path.Combine(glossaries, "Notizen", "liste.txt"));
            Write(Path.Combine(glossaries, "temp", "1_combined.pic"));
            // Each log line is a letter and a path relative to the install folder; besides the
            // logged entries the asserts expect the install folder itself to be gone.
            File.WriteAllLines(Path.Combine(install, "daten", "uninstaller.log"), new[] {
                "F tortetro.exe", "D hilfe", "F daten/richtig.png", "S daten/konfiguration.xml", "S daten/uninstaller.log" });

            Uninstaller.Form1 form = new Uninstaller.Form1(install);
            int questions = 0;
            Timer timer = TestSupport.AnswerMessageBoxes(text => questions++);
            // With the box checked the test expects Latein and temp removed, while Notizen,
            // holding only liste.txt, stays.
            Field<CheckBox>(form, "checkBox").Checked = true;
            Click(form, "buttonUninstall_Click");
            timer.Stop();

            Assert.Equal("Fertig", Field<Button>(form, "buttonUninstall").Text);
            Assert.False(Directory.Exists(install));
            Assert.False(Directory.Exists(Path.Combine(glossaries, "Latein")));
            Assert.False(Directory.Exists(Path.Combine(glossaries, "temp")));
            Assert.True(File.Exists(Path.Combine(glossaries, "Notizen", "liste.txt")));
            ListBox list = Field<ListBox>(form, "listBox");
            Assert.Contains("Entferne hilfe", list.Items.Cast<string>());
            Assert.Contains("Entferne Root", list.Items.Cast<string>());
            Assert.Equal(1, questions);
            form.Dispose();
        }

        [Fact]
        public void KeptFilesKeepTheRootAndTheUncheckedBoxKeepsTheGlossaries()
        {
            Write(Path.Combine(install, "tortetro.exe"));
            Write(Path.Combine(install, "eigene.txt"));
            Write(Path.Combine(glossaries, "Latein", "Latein.xml"));
            // eigene.txt is not in the log, so it must survive and the root stays; the box is left
            // unchecked, so Latein.xml stays too.
            File.WriteAllLines(Path.Combine(install, "daten", "uninstaller.log"), new[] { "F tortetro.exe" });

            Uninstaller.Form1 form = new Uninstaller.Form1(install);
            Click(form, "buttonUninstall_Click");

            Assert.Equal("Fertig", Field<Button>(form, "buttonUninstall").Text);
            Assert.False(File.Exists(Path.Combine(install, "tortetro.exe")));
            Assert.True(File.Exists(Path.Combine(install, "eigene.txt")));
            Assert.True(File.Exists(Path.Combine(glossaries, "Latein", "Latein.xml")));
            form.Dispose();
        }

        [Fact]
        public void MissingLogShowsTheErrorAndDisablesTheButton()
        {
            // No uninstaller.log is written here; the answerer collects every box text so the
            // error can be searched for.
            Uninstaller.Form1 form = new Uninstaller.Form1(install);
            string shown = "";
            Timer timer = TestSupport.AnswerMessageBoxes(text => shown += text);
            Click(form, "buttonUninstall_Click");
            timer.Stop();

            Assert.Contains("Informationen für den Uninstaller", shown);
            Assert.False(Field<Button>(form, "buttonUninstall").Enabled);
            form.Dispose();
        }
    }
}
