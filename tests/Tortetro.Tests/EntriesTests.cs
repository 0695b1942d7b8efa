/*
 * Exercises the editing of entries on one editor per test. The constructor builds FormEditMain
 * with its glossary root inside an isolated directory and with warnings turned off. NewPage
 * creates the glossary Tiere [Deutsch-Englisch] with the chapters given, and Enter fills the
 * page's fields and clicks Apply as a user would. Compare, synchronize, buy and message dialogs
 * get their answers registered with When before the action that opens them. Checks read the
 * Glossar behind the page, the entry list and the files in the glossary folder and its bilder
 * folder; private members are reached through reflection to set a picture path or to fire the
 * autosave tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Tortetro;
using Tortetro.Tests;
using Xunit;
using static Tortetro.Tests.TestSupport;

/// <summary>
/// Editing the entries of a glossary through the editor's page (ControlEditPage) and
/// Glossar: chapters, add, duplicates, edit, delete, extensions, pictures, demo limit.
/// </summary>
public class EntriesTests : IDisposable
{
    private readonly string dir;
    private readonly CONFIGURATION config;
    private readonly FormEditMain editor;
    /// <summary>
    /// Filled through boxes.Add, which is handed to AnswerMessageBoxes; the duplicate test expects
    /// it to stay empty.
    /// </summary>
    private readonly List<string> boxes = new List<string>();

    public EntriesTests()
    {
        dir = TestSupport.Isolate("entries");
        config = Module1.LoadUserSettings();
        config.EDITOR[0].GLOSSARPATH = Path.Combine(dir, "Glossare");
        // With warnings off, AskForDiscardUnappliedContentAndContinue returns true without asking,
        // as the unapplied-input test checks before turning them back on.
        config.EDITOR[0].DISABLEWARNINGS = true;
        editor = new FormEditMain(config);
        // An empty import list means the editor opens without the start wizard.
        editor.ShellImportFilesIfAny(new string[0]);
        editor.Show();
    }

    public void Dispose()
    {
        // Counts down because each disposed form drops out of OpenForms.
        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            Application.OpenForms[i].Dispose();
        try { Directory.Delete(dir, true); } catch (Exception) { }
    }

    /// <summary>Chooses an action in the compare dialog (radio button name, or null to cancel).</summary>
    private static void Compare(string radio, bool forAll = false)
    {
        // Registered before the Enter that meets the duplicate. With forAll set, the choice is
        // kept for later duplicates, as the merge test shows with its third Enter.
        When("FormCompareEntries", f =>
        {
            // Cancel leaves the glossary unchanged and keeps the typed terms in the fields.
            if (radio == null) { Field<Button>(f, "buttonCancel").PerformClick(); return; }
            Field<RadioButton>(f, radio).Checked = true;
            Field<CheckBox>(f, "checkBoxSameActionForAll").Checked = forAll;
            Field<Button>(f, "buttonOk").PerformClick();
        });
    }

    private ControlEditPage NewPage(params string[] themes)
    {
        // Every page is the same glossary, Tiere in Deutsch and Englisch, so the save tests can
        // name its xml file directly.
        When("FormGlossarSettings", f =>
        {
            Field<ComboBox>(f, "comboBoxLanguage1").Text = "Deutsch";
            Field<ComboBox>(f, "comboBoxLanguage2").Text = "Englisch";
            Field<TextBox>(f, "textBoxTitle").Text = "Tiere";
            Field<Button>(f, "buttonOk").PerformClick();
        });
        Field<ToolStripButton>(editor, "toolStripButtonNew").PerformClick();
        ControlEditPage page = (ControlEditPage)Field<TabControl>(editor, "tabControl").SelectedTab;
        // Each chapter is added through the chapter text box and its Add button, in the order
        // given.
        foreach (string theme in themes)
        {
            Field<TextBox>(page, "textBoxTheme").Text = theme;
            Field<Button>(page, "buttonAddTheme").PerformClick();
        }
        return page;
    }

    private static void Enter(ControlEditPage page, string theme, string word1, string word2, string comment = "")
    {
        // The chapter must already exist on the page, as added by NewPage.
        Field<ComboBox>(page, "comboBoxTheme").SelectedItem = theme;
        Field<TextBox>(page, "textBoxLanguage1").Text = word1;
        Field<TextBox>(page, "textBoxLanguage2").Text = word2;
        Field<TextBox>(page, "textBoxComment").Text = comment;
        // Apply adds a new entry, or updates the one selected in the list, as the edit test shows.
        Field<Button>(page, "buttonApply").PerformClick();
    }

    private static void Select(ControlEditPage page, string word1)
    {
        foreach (ListViewItem item in Field<ListView>(page, "listViewEntries").Items)
            item.Selected = item.SubItems[1].Text == word1;
    }

    private static Glossar GlossarOf(ControlEditPage page) { return Field<Glossar>(page, "glossar"); }

    /// <summary>
    /// Linear search by first-language term; returns the first match, or null when there is none,
    /// which the delete test relies on.
    /// </summary>
    private static GLR1.ENTRYRow Row(ControlEditPage page, string word1)
    {
        foreach (GLR1.ENTRYRow row in GlossarOf(page).GetEntries())
            if (row.LANGUAGE1 == word1) return row;
        return null;
    }

    private string Picture(Color color)
    {
        // Named after the colour, so two calls with one colour write the same file.
        string file = Path.Combine(dir, color.Name + ".png");
        // Each picture is 40 by 20 pixels; the merge test relies on this width when it expects 80
        // for two pictures side by side.
        using (Bitmap bmp = new Bitmap(40, 20)) { using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color); bmp.Save(file); }
        return file;
    }

    /// <summary>
    /// Sets the extension window's private PicturePath, so the next Apply attaches that file as the
    /// entry's picture.
    /// </summary>
    private static void ChoosePicture(ControlEditPage page, string file)
    {
        // The file dialog is left out: the window takes the file as if chosen there.
        typeof(FormEditExtension).GetField("PicturePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page.formEditExtension, file);
    }

    [Fact]
    public void AddedEntriesGetOwnIDsAndKeepTermsAsTyped()
    {
        ControlEditPage page = NewPage("Haus");
        // The apostrophe in "l'eau" and the < in the comment show that terms and comments are
        // stored character for character.
        Enter(page, "Haus", "l'eau", "water", "a < b");
        Enter(page, "Haus", "Tür", "door");
        GLR1.ENTRYDataTable entries = GlossarOf(page).GetEntries();
        Assert.Equal(2, entries.Count);
        Assert.NotEqual(entries[0].ID, entries[1].ID);
        Assert.Equal("l'eau", entries[0].LANGUAGE1);
        Assert.Equal("a < b", entries[0].COMMENT); // stored as typed (Module1._DeleteStupidSpaces)
        ListView list = Field<ListView>(page, "listViewEntries");
        Assert.Equal("l'eau", list.Items[0].SubItems[1].Text);
        // After Apply the input fields are empty again for the next entry.
        Assert.Equal("", Field<TextBox>(page, "textBoxLanguage1").Text);
    }

    [Fact]
    public void DuplicateGoesThroughCompareDialog()
    {
        ControlEditPage page = NewPage("Zoo");
        Enter(page, "Zoo", "Bär", "bear");
        // Cancelling the compare dialog for the second Bär keeps one entry and leaves the input in
        // the fields.
        Compare(null);
        Enter(page, "Zoo", "Bär", "bear", "x");
        Assert.Equal(1, GlossarOf(page).GetEntryCount());
        Assert.Equal("Bär", Field<TextBox>(page, "textBoxLanguage1").Text);

        // From here on every message box is answered and recorded; neither the picture removal nor
        // the added duplicate may raise one.
        Timer errors = TestSupport.AnswerMessageBoxes(boxes.Add);
        // The extension window is shown so that its delete-picture button can be clicked on an
        // entry that has no picture.
        page.ShowOrHideExtendedWindow();
        Field<Button>(page.formEditExtension, "buttonDeletePicture").PerformClick();
        // radioButtonNew stores the duplicate as a second entry.
        Compare("radioButtonNew");
        Enter(page, "Zoo", "Bär", "bear", "neu");
        errors.Stop();
        Assert.Empty(boxes);
        Assert.Equal(2, GlossarOf(page).GetEntryCount());

        // Overwrite changes the matching entry in place: the count stays 2 and entry 0 carries the
        // new comment "über".
        Compare("radioButtonOverwrite");
        Enter(page, "Zoo", "Bär", "bear", "über");
        Assert.Equal(2, GlossarOf(page).GetEntryCount());
        Assert.Equal("über", GlossarOf(page).GetEntries()[0].COMMENT);
    }

    [Fact]
    public void MergeJoinsCommentsExtensionsAndPictures()
    {
        ControlEditPage page = NewPage("Zoo");
        Enter(page, "Zoo", "Katze", "cat", "alt");
        string id = GlossarOf(page).GetEntries()[0].ID;
        // One picture goes directly onto the stored entry and the other is chosen for the incoming
        // duplicate, so the merge has a picture on each side.
        GlossarOf(page).AddPicture(id, Picture(Color.Red));
        ChoosePicture(page, Picture(Color.Blue));
        // Grid rows are symbol, term, comment; this extension exists only on the incoming side.
        Field<DataGridView>(page.formEditExtension, "dataGridViewLanguage1").Rows.Add("=", "Mieze", "");
        Compare("radioButtonMerge", true);
        Enter(page, "Zoo", "Katze", "cat", "neu");
        GLR1.ENTRYRow row = Row(page, "Katze");
        // Comments are joined with a line break: "alt" and "neu" give "alt\r\nneu".
        Assert.Equal("alt\r\nneu", row.COMMENT);
        Assert.Equal("=Mieze", row.LANGUAGE1_EXTENSION);
        using (Image merged = Image.FromFile(GlossarOf(page).GetPicturePath(id)))
            Assert.Equal(80, merged.Width); // both pictures side by side

        // "Same action for all": the next duplicate merges without asking; an empty comment on
        // one side gives the other alone.
        row.COMMENT = null;
        // Resets the extension window so that the third Enter brings no picture or extension of
        // its own.
        page.formEditExtension.SetEntry(null, null, null, null, null);
        Enter(page, "Zoo", "Katze", "cat", "drei");
        // The stored comment is null and the new one is "drei", so the merge yields "drei" with no
        // leading line break.
        Assert.Equal("drei", Row(page, "Katze").COMMENT);
        Assert.Equal(1, GlossarOf(page).GetEntryCount());
    }

    /// <summary>The import's call: _AddEntry with a fixed action and Synchronize.</summary>
    private static object Synchronize(Glossar g, string id, string word2, string comment, string picture, int action)
    {
        // Finds the overload by its exact thirteen parameter types: ten strings, then the action,
        // the synchronize flag and a progress form.
        MethodInfo add = typeof(Glossar).GetMethod("_AddEntry", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(bool), typeof(FormProgress) }, null);
        // Zoo and Maus are fixed to match the entry the tests enter, so the call always meets an
        // existing entry; the other arguments pass the ID, second term, comment, picture and
        // action, and the progress form is null.
        return add.Invoke(g, new object[] { id, "Zoo", "Maus", null, word2, null, comment, null, null, picture, action, true, null });
    }

    [Fact]
    public void FixedCompareActionEndsWithTheCallThatSetIt()
    {
        ControlEditPage page = NewPage("Zoo");
        Enter(page, "Zoo", "Maus", "mouse");
        Glossar g = GlossarOf(page);
        string id = g.GetEntries()[0].ID;
        // Action 0 with unchanged terms returns the existing ID. Afterwards the suppression flag
        // is false and the stored action is back to -1, so the fixed action does not carry over to
        // later calls.
        Assert.Equal(id, Synchronize(g, id, "mouse", "", null, 0));
        Assert.False(Field<bool>(g, "SuppressComparisonDialog"));
        Assert.Equal(-1, Field<int>(g, "CompareEntriesAction"));
    }

    [Fact]
    public void ChangedSynchronisedEntryGoesThroughSynchronizeDialog()
    {
        ControlEditPage page = NewPage("Zoo");
        Enter(page, "Zoo", "Maus", "mouse", "alt");
        Glossar g = GlossarOf(page);
        string id = g.GetEntries()[0].ID;
        // A changed synchronised entry opens FormSynchronizeEntries; choosing merge joins "alt"
        // with "neu" and attaches the red picture.
        When("FormSynchronizeEntries", f => { Field<RadioButton>(f, "radioButtonMerge").Checked = true; Field<Button>(f, "buttonOk").PerformClick(); });
        Assert.Equal(id, Synchronize(g, id, "mouse", "neu", Picture(Color.Red), -1));
        Assert.Equal("alt\r\nneu", g.GetEntries()[0].COMMENT);
        Assert.True(g.IsPictureExisting(id));
        // Clicking OK without touching the choice takes the incoming values here: the second term
        // becomes "mice" and the empty comment is stored as null.
        When("FormSynchronizeEntries", f => Field<Button>(f, "buttonOk").PerformClick());
        Assert.Equal(id, Synchronize(g, id, "mice", "", "NO_CHANGE", -1));
        Assert.Equal("mice", g.GetEntries()[0].LANGUAGE2);
        Assert.Null(g.GetEntries()[0].COMMENT);
        Assert.Equal(1, g.GetEntryCount());
    }

    [Fact]
    public void EditAndDeleteEntry()
    {
        ControlEditPage page = NewPage("Zoo");
        Enter(page, "Zoo", "Pferd", "hors");
        Enter(page, "Zoo", "Esel", "donkey");
        Select(page, "Pferd");
        // Selecting Pferd loads its misspelt second term into the field; it is corrected and
        // applied, and the count staying 2 shows that Apply edits the selected entry rather than
        // adding one.
        Assert.Equal("hors", Field<TextBox>(page, "textBoxLanguage2").Text);
        Field<TextBox>(page, "textBoxLanguage2").Text = "horse";
        Field<Button>(page, "buttonApply").PerformClick();
        Assert.Equal("horse", Row(page, "Pferd").LANGUAGE2);
        Assert.Equal(2, GlossarOf(page).GetEntryCount());

        Select(page, "Esel");
        // Deleting removes the row from the glossary and the item from the list.
        Field<Button>(page, "buttonDeleteEntry").PerformClick();
        Assert.Null(Row(page, "Esel"));
        Assert.Single(Field<ListView>(page, "listViewEntries").Items);
    }

    [Fact]
    public void DeletedEntryIsAChangeUntilSaved()
    {
        ControlEditPage page = NewPage("Zoo");
        Enter(page, "Zoo", "Pferd", "horse");
        Enter(page, "Zoo", "Esel", "donkey");
        // After the first save, deleting an entry must mark the glossary as changed, and the next
        // save writes a file without it.
        page.Save();
        Select(page, "Esel");
        Field<Button>(page, "buttonDeleteEntry").PerformClick();
        Assert.True(GlossarOf(page).IsChanged());
        page.Save();
        Assert.False(GlossarOf(page).IsChanged());
        string xml = File.ReadAllText(Path.Combine(GlossarOf(page).GetFullDirectoryPath(), "Tiere [Deutsch-Englisch].xml"));
        Assert.Contains("Pferd", xml);
        Assert.DoesNotContain("Esel", xml);
    }

    [Fact]
    public void ChaptersRenameDeleteAndSelect()
    {
        ControlEditPage page = NewPage("Zoo", "Wald");
        Enter(page, "Zoo", "Zebra", "zebra");
        Enter(page, "Zoo", "Affe", "monkey");
        Enter(page, "Wald", "Reh", "deer");
        ListView list = Field<ListView>(page, "listViewEntries");
        Assert.Equal("Affe", list.Items[0].SubItems[1].Text);   // LANGUAGE1 order
        CheckedListBox themes = Field<CheckedListBox>(page, "checkedListBoxThemes");
        themes.SetItemChecked(1, false); // Wald hidden
        // With Wald unchecked only the two Zoo entries are listed.
        Assert.Equal(2, list.Items.Count);
        Enter(page, "Zoo", "Bär", "bear");
        // A new entry is listed at its sorted place among the visible ones: Affe, Bär, Zebra.
        Assert.Equal(new[] { "Affe", "Bär", "Zebra" }, new[] { list.Items[0].SubItems[1].Text, list.Items[1].SubItems[1].Text, list.Items[2].SubItems[1].Text });

        // Renaming a chapter updates the chapter list, the THEME of its entries and the first
        // column of the list.
        themes.SelectedItem = "Zoo";
        Field<TextBox>(page, "textBoxTheme").Text = "Tierpark";
        Field<Button>(page, "buttonRenameTheme").PerformClick();
        Assert.Equal(new[] { "Tierpark", "Wald" }, GlossarOf(page).GetThemes());
        Assert.Equal("Tierpark", Row(page, "Affe").THEME);
        Assert.Equal("Tierpark", list.Items[0].Text);

        themes.SelectedItem = "Tierpark";
        // Deleting the chapter deletes its three entries too, which leaves only Reh under Wald.
        Field<Button>(page, "buttonDeleteTheme").PerformClick();
        Assert.Equal(new[] { "Wald" }, GlossarOf(page).GetThemes());
        Assert.Equal(1, GlossarOf(page).GetEntryCount());
    }

    [Fact]
    public void ExtensionsAndWindowPlaceSurviveSaveAndReopen()
    {
        ControlEditPage page = NewPage("Zoo");
        // The window is shown and moved so that its position can be found again in the saved
        // settings.
        page.SetExtendedWindowVisibility(true);
        page.formEditExtension.Location = new Point(30, 40);
        DataGridView grid1 = Field<DataGridView>(page.formEditExtension, "dataGridViewLanguage1");
        // Rows are joined line by line with each symbol in front of its term, and the comments
        // line up with the terms, so two empty comments followed by Feind give "\r\n\r\nFeind".
        grid1.Rows.Add("=", "Köter", "");
        grid1.Rows.Add("=", "Töle", "");
        grid1.Rows.Add("!", "Katze", "Feind");
        Field<DataGridView>(page.formEditExtension, "dataGridViewLanguage2").Rows.Add("?", "hound", "");
        Enter(page, "Zoo", "Hund", "dog");
        Assert.Equal("=Köter\r\n=Töle\r\n!Katze", Row(page, "Hund").LANGUAGE1_EXTENSION);
        Assert.Equal("\r\n\r\nFeind", Row(page, "Hund").LANGUAGE1_EXTENSION_COMMENT);
        page.ShowOrHideExtendedWindow();
        Assert.False(page.formEditExtension.Visible);
        Assert.True(page.Save());
        page.Clear();
        // After Save and Clear, freshly loaded user settings hold the window's X position of 30.
        Assert.Equal(30, Module1.LoadUserSettings().EDITOR[0].EXTWINPOSX);

        When("FormGlossarOpen", f =>
        {
            // Selecting every listed glossary is enough here because Tiere is the only one.
            foreach (ListViewItem item in Field<ListView>(f, "listViewGlossars").Items) item.Selected = true;
            Field<Button>(f, "buttonOk").PerformClick();
        });
        Field<ToolStripButton>(editor, "toolStripButtonOpen").PerformClick();
        page = (ControlEditPage)Field<TabControl>(editor, "tabControl").SelectedTab;
        Select(page, "Hund");
        // GetExtension(0) and GetExtension(1) return the first and second language's extension
        // terms and comments as read back from the file.
        string[] extension = page.formEditExtension.GetExtension(0);
        Assert.Equal("=Köter\r\n=Töle\r\n!Katze", extension[0]);
        Assert.Equal("\r\n\r\nFeind", extension[1]);
        Assert.Equal("?hound", page.formEditExtension.GetExtension(1)[0]);
    }

    private static void RemovePicture(ControlEditPage page, string word1)
    {
        // Selects the entry, shows its extension window, deletes the picture and applies, so the
        // removal becomes part of that entry's pending change.
        Select(page, word1);
        page.ShowOrHideExtendedWindow();
        Field<Button>(page.formEditExtension, "buttonDeletePicture").PerformClick();
        Field<Button>(page, "buttonApply").PerformClick();
    }

    private static string[] Pictures(string folder)
    {
        // File names are sorted so that comparisons do not depend on directory order.
        string[] files = Directory.GetFiles(Path.Combine(folder, "bilder"));
        for (int i = 0; i < files.Length; i++) files[i] = Path.GetFileName(files[i]);
        Array.Sort(files);
        return files;
    }

    [Fact]
    public void PicturesWaitForSave()
    {
        ControlEditPage page = NewPage("Zoo");
        string folder = GlossarOf(page).GetFullDirectoryPath();
        ChoosePicture(page, Picture(Color.Green));
        Enter(page, "Zoo", "Frosch", "frog");
        string frosch = Row(page, "Frosch").ID;
        Assert.True(GlossarOf(page).IsPictureExisting(frosch));
        // Before saving, the picture and its thumbnail exist only as ID.pic.tmp and
        // ID.pic_thumbnail.tmp.
        Assert.Equal(new[] { frosch + ".pic.tmp", frosch + ".pic_thumbnail.tmp" }, Pictures(folder));
        page.Save();
        // Save turns them into ID.pic and ID_thumbnail.pic.
        Assert.Equal(new[] { frosch + ".pic", frosch + "_thumbnail.pic" }, Pictures(folder));

        // Save applies an added and a removed picture.
        ChoosePicture(page, Picture(Color.Red));
        Enter(page, "Zoo", "Hund", "dog");
        string hund = Row(page, "Hund").ID;
        RemovePicture(page, "Frosch");
        Assert.False(GlossarOf(page).IsPictureExisting(frosch));
        page.Save();
        // Frosch's removal and Hund's new picture both wait for Save; afterwards only Hund's two
        // files remain.
        Assert.Equal(new[] { hund + ".pic", hund + "_thumbnail.pic" }, Pictures(folder));

        // A glossary closed without saving keeps the pictures of its last save.
        Select(page, "Hund");
        Field<Button>(page, "buttonDeleteEntry").PerformClick();
        ChoosePicture(page, Picture(Color.Blue));
        Enter(page, "Zoo", "Katze", "cat");
        page.Clear();
        // Clear without saving leaves Hund's files even though Hund was deleted, and Katze's
        // pending picture leaves nothing behind.
        Assert.Equal(new[] { hund + ".pic", hund + "_thumbnail.pic" }, Pictures(folder));
    }

    [Fact]
    public void OverwriteAfterRemovingThePictureLeavesNoPicture()
    {
        ControlEditPage page = NewPage("Zoo");
        ChoosePicture(page, Picture(Color.Green));
        Enter(page, "Zoo", "Hund", "dog");
        bool error = false;
        // Any FormException is recorded and closed; removing a picture and then overwriting must
        // not raise one.
        Timer errors = When("FormException", f => { error = true; f.Close(); });
        page.ShowOrHideExtendedWindow();
        Field<Button>(page.formEditExtension, "buttonDeletePicture").PerformClick();
        Compare("radioButtonOverwrite");
        Enter(page, "Zoo", "Hund", "dog");
        errors.Stop();
        Assert.False(error);
        Assert.False(GlossarOf(page).IsPictureExisting(Row(page, "Hund").ID));
    }

    [Fact]
    public void TwentyFirstEntryIsRefusedWithFormBuy()
    {
        ControlEditPage page = NewPage("Zoo");
        // Twenty entries are added directly through Glossar.AddEntry, reaching the limit without
        // going through the page.
        for (int i = 0; i < 20; i++)
            GlossarOf(page).AddEntry("Zoo", "Wort" + i, null, "word" + i, null, null, null, null, null);
        bool buy = false;
        When("FormBuy", f => { buy = true; f.Close(); });
        // The twenty-first entry through the page opens FormBuy; the count stays 20 and the typed
        // input is kept.
        Enter(page, "Zoo", "Gnu", "gnu");
        Assert.True(buy);
        Assert.Equal(20, GlossarOf(page).GetEntryCount());
        Assert.Equal("Gnu", Field<TextBox>(page, "textBoxLanguage1").Text);
    }

    [Fact]
    public void UnappliedInputIsAskedForUnlessWarningsAreOff()
    {
        ControlEditPage page = NewPage("Zoo");
        // With nothing typed the answer is true at once.
        Assert.True(page.AskForDiscardUnappliedContentAndContinue());
        Field<TextBox>(page, "textBoxLanguage1").Text = "Ente";
        Assert.True(page.AskForDiscardUnappliedContentAndContinue()); // DISABLEWARNINGS
        config.EDITOR[0].DISABLEWARNINGS = false;
        When("MessageBoxForm", f => f.DialogResult = DialogResult.No);
        // With warnings on and text typed, the question is asked, and No returns false.
        Assert.False(page.AskForDiscardUnappliedContentAndContinue());
    }

    [Fact]
    public void AutosaveSavesEveryAutosaveTimeMinutes()
    {
        config.EDITOR[0].AUTOSAVE = true;
        config.EDITOR[0].AUTOSAVE_TIME = 2;
        ControlEditPage page = NewPage("Zoo");
        Timer timer = Field<Timer>(page, "timerAutoSave");
        Assert.True(timer.Enabled);
        // AUTOSAVE_TIME is in minutes: 2 minutes give 2 × 60000 = 120000 ms.
        Assert.Equal(120000, timer.Interval);
        Enter(page, "Zoo", "Igel", "hedgehog");
        // The tick handler is called directly instead of waiting two minutes; it saves, so
        // IsChanged turns false and Igel is in the file.
        typeof(ControlEditPage).GetMethod("timerAutoSave_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
        Assert.False(GlossarOf(page).IsChanged());
        Assert.Contains("Igel", File.ReadAllText(Path.Combine(GlossarOf(page).GetFullDirectoryPath(), "Tiere [Deutsch-Englisch].xml")));
    }

    [Fact]
    public void EntryFieldsUseTheGlossarsLanguages()
    {
        ControlEditPage page = NewPage("Zoo");
        MethodInfo key = typeof(ExtendedTextBox).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
        Message m = new Message();
        // The page's own first-language box is used, so Ü and the refused ñ show that the page
        // sets the glossary's languages on it.
        ExtendedTextBox box = Field<ExtendedTextBox>(page, "textBoxLanguage1");
        Assert.True((bool)key.Invoke(box, new object[] { m, Keys.Alt | Keys.Shift | Keys.U }));
        Assert.Equal("Ü", box.Text);
        Assert.False((bool)key.Invoke(box, new object[] { m, Keys.Alt | Keys.N })); // ñ: Spanisch
    }
}
