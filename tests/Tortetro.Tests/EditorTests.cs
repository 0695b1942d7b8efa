/*
 * Drives the glossary editor end to end on real windows. Each test builds a FormEditMain on this
 * test's own settings, then registers an answer with When for each dialog it expects, before
 * clicking the toolbar button that opens that dialog. It then checks tab captions, the rows of the
 * Glossar behind the page, and the files under the glossary root. The constructor points the first
 * editor setting at a Glossare folder inside the isolated directory, so every file check uses
 * paths built by FileOf. Dispose gets rid of any windows still open and removes that directory, so
 * nothing carries over to the next test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Tortetro;
using Xunit;
using static Tortetro.Tests.TestSupport;

/// <summary>
/// The glossary editor's new, open, save, properties and close, through FormEditMain,
/// its pages and Glossar. Each test has its own HOME, registry and glossary root.
/// </summary>
public class EditorTests : IDisposable
{
    /// <summary>
    /// Per-test directory from Isolate; Dispose deletes it together with everything beneath it.
    /// </summary>
    private readonly string dir;
    private readonly string root;
    private readonly CONFIGURATION config;

    public EditorTests()
    {
        dir = Isolate("editor");
        // Loaded after Isolate, so it reads this test's own settings and not the user's. Every
        // editor built by Editor shares this one object.
        config = Module1.LoadUserSettings();
        root = Path.Combine(dir, "Glossare");
        // Only EDITOR[0] is pointed here; FileOf and the directory checks in the tests assume
        // every glossary is written below this root.
        config.EDITOR[0].GLOSSARPATH = root;
    }

    public void Dispose()
    {
        // Counts down because disposing a form removes it from OpenForms, which would make an
        // upward loop skip forms.
        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            Application.OpenForms[i].Dispose();
        // Errors are swallowed so that a file still held open cannot turn teardown into a failure.
        try { Directory.Delete(dir, true); } catch (Exception) { }
    }

    private static void Click(object form, string button)
    {
        // Toolbar buttons are ToolStripItems and dialog buttons are Buttons, and they share no
        // PerformClick, hence the type test; a member of any other type fails the cast to Button.
        object item = Field<object>(form, button);
        if (item is ToolStripItem) ((ToolStripItem)item).PerformClick(); else ((Button)item).PerformClick();
    }

    /// <summary>Fills FormGlossarSettings and clicks OK (if allowed) or Abbruch.</summary>
    private static void Settings(string title, string language1, string language2, Action<bool> okEnabled = null)
    {
        // Only registers the handler, so callers set it up before the click that opens
        // FormGlossarSettings, as NewGlossar does.
        When("FormGlossarSettings", f =>
        {
            Field<ComboBox>(f, "comboBoxLanguage1").Text = language1;
            Field<ComboBox>(f, "comboBoxLanguage2").Text = language2;
            Field<TextBox>(f, "textBoxTitle").Text = title;
            // Read after all three fields are filled, so it tells whether the dialog accepts this
            // title and language pair. When OK is disabled the handler clicks Abbruch, so the
            // dialog still closes.
            bool enabled = Field<Button>(f, "buttonOk").Enabled;
            if (okEnabled != null) okEnabled(enabled);
            Click(f, enabled ? "buttonOk" : "buttonCancel");
        });
    }

    /// <summary>Picks the glossary with this title in FormGlossarOpen.</summary>
    private static void Pick(string title)
    {
        When("FormGlossarOpen", f =>
        {
            ListView list = Field<ListView>(f, "listViewGlossars");
            // Item text is the bare title, e.g. "Tiere" and not the tab caption "Tiere
            // [Deutsch-Englisch]"; every other item is deselected so OK opens just this one.
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == title;
            Click(f, "buttonOk");
        });
    }

    private static void Answer(DialogResult result)
    {
        // Setting DialogResult on a modal form ends it with that answer.
        When("MessageBoxForm", f => f.DialogResult = result);
    }

    private FormEditMain Editor()
    {
        FormEditMain editor = new FormEditMain(config);
        editor.ShellImportFilesIfAny(new string[0]); // no start wizard
        editor.Show();
        return editor;
    }

    private string FileOf(string name)
    {
        // Each glossary lives in a folder of its own name, e.g. root/Tiere
        // [Deutsch-Englisch]/Tiere [Deutsch-Englisch].xml.
        return Path.Combine(root, name, name + ".xml");
    }

    private static ControlEditPage Page(FormEditMain editor)
    {
        // The selected tab is the page of the glossary last created or opened.
        return (ControlEditPage)Field<TabControl>(editor, "tabControl").SelectedTab;
    }

    private ControlEditPage NewGlossar(FormEditMain editor, string title)
    {
        // Must precede the click: New opens the settings dialog, and the page exists only once the
        // dialog is confirmed.
        Settings(title, "Deutsch", "Englisch");
        Click(editor, "toolStripButtonNew");
        return Page(editor);
    }

    [Fact]
    public void StartShowsWizardAndEndsWithTheEditor()
    {
        bool wizard = false;
        // FormMain opens the start wizard; once it is cancelled, FormMain stays hidden, the editor
        // is open with no tabs, and closing the editor disposes FormMain as well.
        When("FormEditWizard", f => { wizard = true; Click(f, "buttonCancel"); });
        FormMain main = new FormMain(null);
        main.Show();
        Assert.True(wizard);
        Assert.Same(main, Application.OpenForms["FormMain"]);
        Assert.False(main.Visible);
        Form editor = Application.OpenForms["FormEditMain"];
        Assert.Equal(0, Field<TabControl>(editor, "tabControl").TabCount);
        editor.Close();
        Assert.True(main.IsDisposed);
    }

    [Fact]
    public void NewSaveReopenGivesSameGlossar()
    {
        FormEditMain editor = Editor();
        ControlEditPage page = NewGlossar(editor, "Tiere");
        Assert.Equal("Tiere [Deutsch-Englisch]", page.Text);
        // A new glossary already exists on disk as its file name plus .tmp before the first save.
        Assert.True(File.Exists(FileOf("Tiere [Deutsch-Englisch]") + ".tmp"));
        // Adds a row straight to the glossary's table, bypassing the page's input fields, with ID
        // "1", chapter Zoo and the terms Hund and dog.
        Field<Glossar>(page, "glossar").GetEntries().AddENTRYRow("1", "Zoo", "Hund", null, "dog", null, "bellt", null, null);
        Click(editor, "toolStripButtonSave");
        Assert.True(File.Exists(FileOf("Tiere [Deutsch-Englisch]")));
        // Saving leaves the .xml in place of the .tmp, so only one of the two exists afterwards.
        Assert.False(File.Exists(FileOf("Tiere [Deutsch-Englisch]") + ".tmp"));
        editor.Close();
        Assert.True(editor.IsDisposed);

        // A fresh editor shows that the reopened data comes from the saved file.
        editor = Editor();
        Pick("Tiere");
        Click(editor, "toolStripButtonOpen");
        page = Page(editor);
        Assert.Equal("Tiere", page.GetGlossarTitle());
        Assert.Equal("Deutsch", page.GetGlossarLanguage1());
        Assert.Equal("Englisch", page.GetGlossarLanguage2());
        GLR1.ENTRYDataTable entries = Field<Glossar>(page, "glossar").GetEntries();
        Assert.Equal(1, entries.Count);
        Assert.Equal("Hund", entries[0].LANGUAGE1);
        Assert.Equal("dog", entries[0].LANGUAGE2);
        Assert.Equal("bellt", entries[0].COMMENT);
        // SubItems[1] is the first-language column of the entry list.
        Assert.Equal("Hund", Field<ListView>(page, "listViewEntries").Items[0].SubItems[1].Text);
        editor.Close();
    }

    [Fact]
    public void PropertiesRenameGlossarOnSave()
    {
        FormEditMain editor = Editor();
        NewGlossar(editor, "Tiere");
        Click(editor, "toolStripButtonSave");
        // Properties reuses FormGlossarSettings; here title and second language change.
        Settings("Haustiere", "Deutsch", "Französisch");
        Click(editor, "toolStripButtonChangeLanguage");
        Assert.Equal("Haustiere [Deutsch-Französisch]", Page(editor).Text);
        // Until the next save only the tab caption changes, and the old folder stays on disk.
        Assert.True(File.Exists(FileOf("Tiere [Deutsch-Englisch]")));
        Click(editor, "toolStripButtonSaveAll");
        Assert.True(File.Exists(FileOf("Haustiere [Deutsch-Französisch]")));
        // After SaveAll the old folder is gone, so the rename moves the glossary rather than
        // copying it.
        Assert.False(Directory.Exists(Path.Combine(root, "Tiere [Deutsch-Englisch]")));
        editor.Close();
        Assert.True(editor.IsDisposed);
    }

    [Fact]
    public void SecondGlossarOfSameNameIsRefused()
    {
        FormEditMain editor = Editor();
        NewGlossar(editor, "Tiere");
        bool okEnabled = true;
        // Same title and languages as the glossary already open: the handler records OK as
        // disabled and cancels, so no second tab appears.
        Settings("Tiere", "Deutsch", "Englisch", enabled => okEnabled = enabled);
        Click(editor, "toolStripButtonNew");
        Assert.False(okEnabled);
        Assert.Equal(1, Field<TabControl>(editor, "tabControl").TabCount);
        // The unsaved new glossary makes Close ask; No lets the form close.
        Answer(DialogResult.No);
        editor.Close();
    }

    [Fact]
    public void CloseAsksToSaveAChangedGlossar()
    {
        FormEditMain editor = Editor();
        NewGlossar(editor, "Tiere");
        // Cancel on the save question keeps the editor and its tab.
        Answer(DialogResult.Cancel);
        editor.Close();
        Assert.False(editor.IsDisposed);
        Assert.Equal(1, Field<TabControl>(editor, "tabControl").TabCount);

        Answer(DialogResult.No);
        editor.Close();
        Assert.True(editor.IsDisposed);
        // A glossary discarded without ever being saved leaves no folder behind.
        Assert.False(Directory.Exists(Path.Combine(root, "Tiere [Deutsch-Englisch]")));
    }

    [Fact]
    public void OpenGlossarIsLockedAndOpensReadOnlyElsewhere()
    {
        FormEditMain editor = Editor();
        NewGlossar(editor, "Tiere");
        Click(editor, "toolStripButtonSave");
        string file = FileOf("Tiere [Deutsch-Englisch]");
        // While the editor has the saved file open, opening it for writing fails, so the editor
        // holds the file in a way that shuts out another writer.
        Assert.Throws<IOException>(() => new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.Read).Dispose());

        FormEditMain second = Editor();
        Pick("Tiere");
        // The second editor still opens the same glossary, but its page cannot save it.
        Click(second, "toolStripButtonOpen");
        bool refused = false;
        // The refusal arrives as a message box, which this handler records and acknowledges.
        When("MessageBoxForm", f => { refused = true; f.DialogResult = DialogResult.OK; });
        Assert.False(Page(second).Save());
        Assert.True(refused);
        second.Close();

        editor.Close();
        // With both editors closed the same open succeeds, so closing releases the file.
        new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.Read).Dispose();
    }

    /// <summary>
    /// Exposes ExtendedTextBox's protected key handling so that keys can be fed to the box without
    /// showing a window.
    /// </summary>
    private class Box : ExtendedTextBox
    {
        public bool Key(Keys keys) { Message m = new Message(); return ProcessCmdKey(ref m, keys); }
        public void Press(char c) { OnKeyPress(new KeyPressEventArgs(c)); }
    }

    [Fact]
    public void TextBoxGivesSymbolsAndCorrectionsOfItsLanguagesOnly()
    {
        Box box = new Box();
        // Only the symbols and corrections of Deutsch and Englisch apply to this box.
        box.SetSettings("Deutsch", "Englisch", config);
        Assert.True(box.Key(Keys.Alt | Keys.Shift | Keys.U));
        Assert.Equal("Ü", box.Text);
        Assert.False(box.Key(Keys.Alt | Keys.N)); // ñ belongs to Spanisch
        box.Text = "nciht";
        box.SelectionStart = 5;
        // A space typed with the caret at the end of "nciht" triggers the correction to "nicht".
        box.Press(' ');
        Assert.Equal("nicht", box.Text);
    }
}
