/*
 * Drives the configuration wizard Form1 as a user would, reaching its private designer controls
 * through reflection and answering its message boxes with a timer. Before each test, the
 * constructor points HOME, the Mono registry and the XDG folders into a fresh temp folder and
 * opens the wizard. So Form1_Load finds no user configuration and starts as a first configuration.
 * Each test checks the configuration file written by SetConfiguration, read back with Saved.
 * Dispose closes the form, removes the shell verbs and clears the variables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TortetroKonfiguration;
using Xunit;

namespace Tortetro.Tests
{
    public class ConfigurationWizardTests : IDisposable
    {
        // Mono reads HOME once at start, so the XDG folders (read on each call) place the user's
        // configuration and desktop in the temp folder.
        private static readonly string[] Variables = { "HOME", "MONO_REGISTRY_PATH", "XDG_CONFIG_HOME", "XDG_DATA_HOME", "XDG_DESKTOP_DIR" };
        /// <summary>
        /// A new GUID per instance keeps the tests apart, since xUnit builds a new instance for
        /// each test.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "tortetro-wizard-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private Form1 form;

        public ConfigurationWizardTests()
        {
            foreach (string variable in Variables)
                Environment.SetEnvironmentVariable(variable, Path.Combine(temp, variable));
            // Show runs Form1_Load, which must already see the redirected variables.
            form = Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Module1.RemoveShellVerbs();
            foreach (string variable in Variables)
                Environment.SetEnvironmentVariable(variable, null);
            try { Directory.Delete(temp, true); } catch (Exception) { }
        }

        private static Form1 Show()
        {
            // false is the /RunGM flag. With it, Form1_Shown skips its waiting loop, and on a
            // first configuration the defaults button is shown.
            Form1 wizard = new Form1(false);
            wizard.Show();
            // Lets the wizard handle the messages queued while it was shown, before any control is
            // touched.
            Application.DoEvents();
            return wizard;
        }

        private T Get<T>(string name)
        {
            // Controls are looked up by their designer field name. A name with no field makes
            // GetField return null, and GetValue then throws.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>Answers each message box with OK and keeps its text (Mono draws it, no Label).</summary>
        private Timer AnswerMessageBoxes()
        {
            Timer timer = new Timer { Interval = 50 };
            // Only Mono's message box has the msgbox_text field, so other open forms are skipped.
            // After one OK click the tick ends, so each tick answers one box.
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null)
                        continue;
                    messages.Add((string)text.GetValue(open));
                    foreach (Control c in open.Controls)
                        if (c is Button && c.Text == "OK") { ((Button)c).PerformClick(); return; }
                }
            };
            timer.Start();
            // The timer is returned so that a using block disposes it, which stops it, once the
            // guarded call is over.
            return timer;
        }

        private static CONFIGURATION Saved()
        {
            CONFIGURATION saved = new CONFIGURATION();
            saved.ReadXml(Module1.GetUserConfigFile());
            return saved;
        }

        [Fact]
        public void ApplySavesTheChoicesAndStartsTortetro()
        {
            // The first Next leads to the language page.
            Click("buttonNext");
            Get<CheckBox>("checkBoxBulgarisch").Checked = false;
            Get<CheckBox>("checkBoxDaenisch").Checked = false;
            Click("buttonNext");
            Get<CheckBox>("checkBoxAutoUpdate").Checked = false;
            Get<TextBox>("textBoxGlossarPath").Text = Path.Combine(temp, "glossare");
            Click("buttonNext");
            // HKCU stays in the real home under Mono: no shell verbs here (Dispose removes those of the defaults).
            Get<CheckBox>("checkBoxLinkRTF").Checked = Get<CheckBox>("checkBoxLinkCSV").Checked = Get<CheckBox>("checkBoxLinkTXT").Checked = false;
            // After the third Next the wizard is on its last page, where Next reads Übernehmen and
            // applies the choices.
            Assert.Equal("Übernehmen", Get<Button>("buttonNext").Text);

            // The test host's folder holds no tortetro.exe: the failed start shows it was tried.
            Assert.Throws<Win32Exception>(() => Click("buttonNext"));

            CONFIGURATION saved = Saved();
            // The rows are expected in the order of LanguageBoxes: the unticked Bulgarisch and
            // Daenisch are DISABLED, and Deutsch is not.
            Assert.True(saved.LANGUAGES[0].DISABLED);
            Assert.True(saved.LANGUAGES[1].DISABLED);
            Assert.False(saved.LANGUAGES[2].DISABLED);
            Assert.False(saved.UPDATE[0].AUTOUPDATE);
            Assert.Equal(Path.Combine(temp, "glossare"), saved.EDITOR[0].GLOSSARPATH);
            // The link is written into the XDG_DESKTOP_DIR folder that the constructor pointed
            // into the temp folder.
            Assert.True(File.Exists(Path.Combine(temp, "XDG_DESKTOP_DIR", "Tortetro.lnk")));

            // A second run is a reconfiguration: it shows the saved choices and offers Cancel.
            form.Dispose();
            // The user configuration file now exists, so Load fills the pages from it, shows
            // panel1 and Cancel, and hides the defaults button.
            form = Show();
            Assert.False(Get<CheckBox>("checkBoxBulgarisch").Checked);
            Assert.True(Get<Button>("buttonCancel").Visible);
            Assert.False(Get<Button>("buttonStandard").Visible);
            // Two Next clicks reach the page that holds checkBoxAutoUpdate.
            Click("buttonNext");
            Click("buttonNext");
            Assert.False(Get<CheckBox>("checkBoxAutoUpdate").Checked);
            Assert.True(Get<Panel>("panel1").Visible);
        }

        [Fact]
        public void DefaultsButtonSavesTheDefaultsAfterItsQuestion()
        {
            // The defaults button saves the defaults whatever the pages hold. These unticked boxes
            // therefore come back as not DISABLED and with AUTOUPDATE true.
            Get<CheckBox>("checkBoxBulgarisch").Checked = false;
            Get<CheckBox>("checkBoxAutoUpdate").Checked = false;
            // The timer answers the question about the Standardeinstellungen with OK. The start of
            // tortetro.exe that follows fails and throws, as in the first test.
            using (AnswerMessageBoxes())
                Assert.Throws<Win32Exception>(() => Click("buttonStandard"));

            Assert.Contains(messages, m => m.Contains("Standardeinstellungen"));
            CONFIGURATION saved = Saved();
            Assert.False(saved.LANGUAGES[0].DISABLED);
            Assert.True(saved.UPDATE[0].AUTOUPDATE);
        }

        [Fact]
        public void RefusedRegistrationReturnsToTheFirstPageAndSavesNothing()
        {
            Get<TextBox>("textBoxName").Text = "Erika Mustermann";
            Get<MaskedTextBox>("maskedTextBoxCode").Text = "1234567812345678";
            // Three Next clicks reach the last page; the fourth click below applies the choices
            // and tries the activation with the name and code typed in.
            for (int page = 0; page < 3; page++)
                Click("buttonNext");

            using (AnswerMessageBoxes())
                Click("buttonNext");

            Assert.Contains(messages, m => m.Contains("Die Freischaltung ist fehlgeschlagen"));
            // A refused activation goes back to the first page without saving.
            Assert.Equal(0, Get<TabControl>("tabControl1").SelectedIndex);
            Assert.False(File.Exists(Module1.GetUserConfigFile()));
        }

        [Fact]
        public void LanguagePageKeepsTwoLanguagesAndLayoutsOnlyForTickedOnes()
        {
            // Unticking 14 of the 15 languages leaves only Deutsch, one fewer than the wizard
            // accepts, so Next and Back are both disabled.
            Click("buttonNext");
            foreach (string language in new[] { "Bulgarisch", "Daenisch", "Englisch", "EnglischGB", "EnglischUSA", "Finnisch", "Franzoesisch", "Italienisch", "Niederlaendisch", "Norwegisch", "Portugiesisch", "Russisch", "Schwedisch", "Spanisch" })
                Get<CheckBox>("checkBox" + language).Checked = false;

            Assert.False(Get<Button>("buttonNext").Enabled);
            Assert.False(Get<Button>("buttonBack").Enabled);
            // A layout box can be ticked only while its language is ticked.
            Assert.False(Get<CheckBox>("checkBoxTastaturLayoutBulgarisch").Enabled);
            Assert.True(Get<CheckBox>("checkBoxTastaturLayoutDeutsch").Enabled);

            // A second language, here Spanisch, enables both buttons again.
            Get<CheckBox>("checkBoxSpanisch").Checked = true;
            Assert.True(Get<Button>("buttonNext").Enabled);
            Assert.True(Get<Button>("buttonBack").Enabled);
        }
    }
}
