/*
 * Drives imports through FormEditMain.ShellImportFilesIfAny and ControlEditPage.Import, answers
 * the dialogs they open from polling timers, and reads the resulting rows back from the page's
 * glossary. ImportNew imports into a new glossary titled "Import" and returns the page of the
 * selected tab. Later Import calls on that page append to the same glossary. ExportedCSV has the
 * shape ExportTests expects from the default CSV export, so the first test checks that export and
 * import round-trip. The last theory builds fields with Glossar's private _CSVAddField at each
 * compatibility level and checks that the import reverses them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Tortetro;
using Tortetro.Tests;
using Xunit;
using static Tortetro.Tests.TestSupport;

/// <summary>
/// Import of CSV/TXT, RTF and .glr files into a new glossary or the current one, and
/// "abgleichen" with a .glr, through FormEditMain, its pages and Glossar.
/// </summary>
public class ImportTests : IDisposable
{
    private readonly string dir;
    private readonly CONFIGURATION config;
    private FormEditMain editor;

    public ImportTests()
    {
        // A per-test directory, deleted again in Dispose together with the glossaries created
        // under the configured path.
        dir = TestSupport.Isolate("import");
        config = Module1.LoadUserSettings();
        config.EDITOR[0].GLOSSARPATH = Path.Combine(dir, "Glossare");
        editor = new FormEditMain(config);
        editor.ShellImportFilesIfAny(new string[0]); // no start wizard
        editor.Show();
    }

    public void Dispose()
    {
        // Runs backwards because disposing a form removes it from OpenForms.
        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            Application.OpenForms[i].Dispose();
        try { Directory.Delete(dir, true); } catch (Exception) { }
    }

    /// <summary>Runs act on every form of this type name that opens until the returned timer stops.</summary>
    private static Timer Every(string name, Action<Form> act)
    {
        // Unlike Export in ExportTests, this timer never stops itself. act runs again on every
        // tick while a visible form of that type is open, so act must close the form, and the
        // caller stops the timer. Forms that exist but are not yet shown are skipped.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name == name && f.Visible) { act(f); return; }
        };
        timer.Start();
        return timer;
    }

    private string Write(string name, string text, Encoding encoding = null)
    {
        string file = Path.Combine(dir, name);
        File.WriteAllText(file, text, encoding ?? Encoding.UTF8);
        return file;
    }

    /// <summary>Imports the file as the shell and drag and drop do, into a new glossary "Import".</summary>
    private ControlEditPage ImportNew(string file)
    {
        Timer settings = Every("FormGlossarSettings", f =>
        {
            Field<TextBox>(f, "textBoxTitle").Text = "Import";
            Field<Button>(f, "buttonOk").PerformClick();
        });
        // Blocks until the import is done. Meanwhile the settings timer names the new glossary and
        // presses OK.
        editor.ShellImportFilesIfAny(new string[] { file });
        settings.Stop();
        // The new glossary's page is the tab the editor selected.
        return (ControlEditPage)Field<TabControl>(editor, "tabControl").SelectedTab;
    }

    private static GLR1.ENTRYRow Entry(ControlEditPage page, string language1)
    {
        // Returns the first entry whose first-language word matches, or null when there is none.
        GLR1.ENTRYDataTable entries = Field<Glossar>(page, "glossar").GetEntries();
        for (int i = 0; i < entries.Count; i++)
            if (entries[i].LANGUAGE1 == language1) return entries[i];
        return null;
    }

    /// <summary>What the CSV export writes with the default options (MS Excel: tab, '"', chapters as headings, UTF-16).</summary>
    private const string ExportedCSV =
        "\"Tiere\"\r\n" +
        "\"Hund\"\t\" = Köter (ugs.)\"\t\"dog\"\t\"\"\t\"bellt\"\r\n" +
        "\"Katze\"\t\"\"\t\"cat\"\t\"\"\t\"Zeile 1\nZeile 2\"\r\n" +
        "\"Pferd\"\t\"\"\t\"horse\"\t\"\"\t\"\"\r\n" +
        "\"Schule\"\r\n" +
        "\"Tafel\"\t\"\"\t\"board\"\t\"\"\t\"\"\"Kreide\"\"\tund Schwamm\"\r\n" +
        "\"Heft\"\t\"\"\t\"exercise book\"\t\"≠ book\"\t\"\"\r\n";

    [Fact]
    public void CsvExportImportsIntoNewGlossar()
    {
        // Written as UTF-16 with a byte order mark, like the export.
        ControlEditPage page = ImportNew(Write("export.csv", ExportedCSV, Encoding.Unicode));
        // The CSV names no languages, so the glossary keeps the default language names Sprache1
        // and Sprache2.
        Assert.Equal("Import [Sprache1-Sprache2]", page.GetFullGlossarName());
        GLR1 data = Field<GLR1>(Field<Glossar>(page, "glossar"), "GlossarData");
        Assert.Equal(5, data.ENTRY.Count);
        // Chapters get positions from 0 in the order their heading lines appear, stored as short.
        Assert.Equal(new object[] { "Tiere", (short)0 }, data.THEME[0].ItemArray);
        Assert.Equal(new object[] { "Schule", (short)1 }, data.THEME[1].ItemArray);
        GLR1.ENTRYRow hund = Entry(page, "Hund");
        // " = Köter (ugs.)" is split back into the synonym "=Köter" and its extension comment
        // "ugs.". Likewise "≠ book" returns as the antonym "!book".
        Assert.Equal(new object[] { "Tiere", "=Köter", "dog", "ugs.", "bellt" }, new object[] { hund.THEME, hund.LANGUAGE1_EXTENSION, hund.LANGUAGE2, hund.LANGUAGE1_EXTENSION_COMMENT, hund.COMMENT });
        // A \n inside a quoted field comes back as \r\n. Doubled quotes and a tab inside quotes
        // are restored as text.
        Assert.Equal("Zeile 1\r\nZeile 2", Entry(page, "Katze").COMMENT);
        Assert.Equal("\"Kreide\"\tund Schwamm", Entry(page, "Tafel").COMMENT);
        Assert.Equal("Schule", Entry(page, "Tafel").THEME);
        Assert.Equal("!book", Entry(page, "Heft").LANGUAGE2_EXTENSION);
        Assert.Equal(5, Field<ListView>(page, "listViewEntries").Items.Count);
        Assert.Equal(2, data.THEME.Count);
        Assert.Null(Application.OpenForms["FormProgress"]);
    }

    [Fact]
    public void TxtAndRtfAreAppendedToTheCurrentGlossar()
    {
        ControlEditPage page = ImportNew(Write("a.txt", "Haus;house\r\n"));
        string rtf = Path.Combine(dir, "b.rtf");
        using (RichTextBox box = new RichTextBox())
        {
            box.Text = "Baum\ttree\tim Wald\nBlume\tflower";
            box.SaveFile(rtf, RichTextBoxStreamType.RichText);
        }
        // Format 4 is given for comma- and colon-separated text, and format 0 for the RTF file.
        // All imports go into the one open glossary: 1 + 2 + 2 + 2 = 7 entries, still one tab.
        Assert.True(page.Import(Write("c.txt", "Tisch,table\r\nStuhl,chair,Möbel\r\n"), 4));
        Assert.True(page.Import(rtf, 0));
        // A line without a separator, "Zahlen", becomes the chapter of the lines after it. With
        // ":" as separator, the comma in "Zahl, ungerade" stays in the comment.
        Assert.True(page.Import(Write("d.txt", "Zahlen\r\neins:one:Zahl, ungerade\r\nzwei:two\r\n"), 4));
        Assert.Equal(1, Field<TabControl>(editor, "tabControl").TabCount);
        Assert.Equal(7, Field<Glossar>(page, "glossar").GetEntryCount());
        Assert.Equal(new object[] { "Zahlen", "one", "Zahl, ungerade" }, new object[] { Entry(page, "eins").THEME, Entry(page, "eins").LANGUAGE2, Entry(page, "eins").COMMENT });
        Assert.Equal(new object[] { "Zahlen", "two" }, new object[] { Entry(page, "zwei").THEME, Entry(page, "zwei").LANGUAGE2 });
        Assert.Equal("chair", Entry(page, "Stuhl").LANGUAGE2);
        Assert.Equal("c", Entry(page, "Stuhl").THEME); // lines without a heading: the file's name
        // Lines from the RTF, which has no heading, take the file name "b" as their chapter.
        Assert.Equal("b", Entry(page, "Blume").THEME);
        Assert.Equal("Möbel", Entry(page, "Stuhl").COMMENT);
        Assert.Equal("tree", Entry(page, "Baum").LANGUAGE2);
        Assert.Equal("im Wald", Entry(page, "Baum").COMMENT);
        Assert.Equal("flower", Entry(page, "Blume").LANGUAGE2);
    }

    [Fact]
    public void GlrImportsIntoNewGlossarAskingItsSettings()
    {
        ControlEditPage page = ImportNew(Write("a.csv", "\"Tiere\"\r\nHund;dog\r\nKatze;cat\r\n"));
        string glr = Path.Combine(dir, "a.glr");
        // Saves the just-imported glossary as a glr file, to be imported again as a new glossary.
        Field<GLR1>(Field<Glossar>(page, "glossar"), "GlossarData").WriteXml(glr);
        string prefilled = null;
        Timer settings = Every("FormGlossarSettings", f =>
        {
            prefilled = Field<TextBox>(f, "textBoxTitle").Text + " " + Field<ComboBox>(f, "comboBoxLanguage2").Text;
            Field<TextBox>(f, "textBoxTitle").Text = "Kopie";
            Field<Button>(f, "buttonOk").PerformClick();
        });
        editor.ShellImportFilesIfAny(new string[] { glr });
        settings.Stop();
        // The settings dialog starts with the glr file's title and second language before the test
        // renames it.
        Assert.Equal("Import Sprache2", prefilled);
        ControlEditPage copy = (ControlEditPage)Field<TabControl>(editor, "tabControl").SelectedTab;
        Assert.Equal("Kopie [Sprache1-Sprache2]", copy.GetFullGlossarName());
        // The copy keeps the entry IDs from the file.
        Assert.Equal(Entry(page, "Katze").ID, Entry(copy, "Katze").ID);
        Assert.Equal("Tiere", Entry(copy, "Katze").THEME);
    }

    [Fact]
    public void SynchronizeKeepsUnchangedAsksForChangedAndAddsNew()
    {
        ControlEditPage page = ImportNew(Write("a.csv", "\"Tiere\"\r\nHund;dog\r\nKatze;cat\r\nBär;bear\r\nTafel;board;Kreide & \"Schwamm\"\r\n"));
        // The copy holds the same rows with the same IDs, so Katze's changed translation and the
        // new row "NEU" are the only differences.
        GLR1 copy = Field<GLR1>(Field<Glossar>(page, "glossar"), "GlossarData").Copy() as GLR1;
        // The copy: Katze changed, Maus added.
        foreach (GLR1.ENTRYRow row in copy.ENTRY)
            if (row.LANGUAGE1 == "Katze") row.LANGUAGE2 = "kitten";
        copy.ENTRY.AddENTRYRow("NEU", "Tiere", "Maus", null, "mouse", null, null, null, null);
        string glr = Path.Combine(dir, "copy.glr");
        copy.WriteXml(glr);

        int asked = 0;
        string shown = null;
        Timer sync = Every("FormSynchronizeEntries", f =>
        {
            asked++;
            shown = Field<TextBox>(f, "textBoxNew").Text;
            Field<Button>(f, "buttonOk").PerformClick();
        });
        // With -1, importing the glr file into the open page shows FormSynchronizeEntries for each
        // changed entry.
        page.Import(glr, -1);
        sync.Stop();
        // Only Katze differs, so the dialog appears once. Hund, Bär and Tafel are left alone, and
        // Maus is added: 4 + 1 = 5 entries, still one chapter.
        Assert.Equal(1, asked);
        Assert.Contains("kitten", shown);
        Assert.Equal(5, Field<Glossar>(page, "glossar").GetEntryCount());
        Assert.Equal("kitten", Entry(page, "Katze").LANGUAGE2);
        Assert.Equal("dog", Entry(page, "Hund").LANGUAGE2);
        Assert.Equal("mouse", Entry(page, "Maus").LANGUAGE2);
        Assert.Equal(1, Field<GLR1>(Field<Glossar>(page, "glossar"), "GlossarData").THEME.Count);
    }

    [Fact]
    public void CollidingChapterIsRenamedOrTheImportCancelled()
    {
        string file = Write("a.csv", "\"Tiere\"\r\nHund;dog\r\nKatze;cat\r\n");
        ControlEditPage page = ImportNew(file);
        string offered = null;
        Timer rename = Every("FormImportRenameTheme", f =>
        {
            offered = Field<TextBox>(f, "textBoxName").Text;
            Field<Button>(f, "buttonOk").PerformClick();
        });
        // The chapter Tiere already exists, so the rename dialog offers "Tiere1". Accepting it
        // adds the two lines under that name, giving 2 + 2 = 4 entries.
        page.Import(file, 0);
        rename.Stop();
        Assert.Equal("Tiere1", offered);
        Assert.Equal(4, Field<Glossar>(page, "glossar").GetEntryCount());
        Assert.Equal(2, Field<Glossar>(page, "glossar").GetEntries().Select("THEME='Tiere1'").Length);

        rename = Every("FormImportRenameTheme", f => Field<Button>(f, "buttonCancel").PerformClick());
        // Cancelling the rename aborts the whole import: Import returns false, and the entry count
        // and the two chapters stay as they were.
        Assert.False(page.Import(file, 0));
        rename.Stop();
        Assert.Equal(4, Field<Glossar>(page, "glossar").GetEntryCount());
        Assert.Equal(2, Field<GLR1>(Field<Glossar>(page, "glossar"), "GlossarData").THEME.Count);
    }

    [Fact]
    public void UnknownFormatIsRefusedAndItsPageClosed()
    {
        string seen = null;
        Timer answer = TestSupport.AnswerMessageBoxes(text => seen = text);
        // A .doc file is refused with a message containing "nicht unterstützt", and the page
        // opened for it is closed again, leaving no tabs.
        editor.ShellImportFilesIfAny(new string[] { Write("a.doc", "Haus;house") });
        answer.Stop();
        Assert.Contains("nicht unterstützt", seen);
        Assert.Equal(0, Field<TabControl>(editor, "tabControl").TabCount);
    }

    [Fact]
    public void CancelledRenameKeepsTheChapterName()
    {
        FormImportRenameTheme form = new FormImportRenameTheme("Tiere", new string[] { "Tiere" }, config);
        Timer cancel = Every("FormImportRenameTheme", f => Field<Button>(f, "buttonCancel").PerformClick());
        // Cancel must leave the name passed in, even though it collides with the existing "Tiere".
        Assert.Equal(DialogResult.Cancel, form.ShowDialog(editor));
        cancel.Stop();
        Assert.Equal("Tiere", form.GetThemeName());
    }

    [Theory]
    [InlineData(";")]
    [InlineData(",")]
    [InlineData(":")]
    [InlineData("\t")]
    public void PlainLinesTakeAnySeparator(string separator)
    {
        // The blank line between the two records is skipped, giving two entries. Tür has no third
        // field, so its comment stays null.
        ControlEditPage page = ImportNew(Write("a.txt", "Haus" + separator + "house" + separator + "ein Gebäude\r\n\r\nTür" + separator + "door\r\n"));
        Assert.Equal(2, Field<Glossar>(page, "glossar").GetEntryCount());
        Assert.Equal("house", Entry(page, "Haus").LANGUAGE2);
        Assert.Equal("ein Gebäude", Entry(page, "Haus").COMMENT);
        Assert.Null(Entry(page, "Tür").COMMENT);
    }

    [Theory]
    [InlineData(0, "\r\n")]
    [InlineData(1, "\r\n")]
    [InlineData(2, "\n")]
    [InlineData(3, "\r")]
    public void QuotedFieldsComeBackAsTheExportWroteThemPerCompatibility(short level, string lineEnd)
    {
        // Set in the configuration the writer Glossar is built from. Levels 0 and 1 are paired
        // with \r\n, 2 with \n, 3 with \r.
        config.EXPORTOPTIONS[0].CSV_COMPATIBILITY = level;
        MethodInfo addField = typeof(Glossar).GetMethod("_CSVAddField", BindingFlags.NonPublic | BindingFlags.Instance);
        Glossar writer = new Glossar(editor, config);
        string comment = "\"Kreide\"; C:\\new\r\nund Schwamm";
        string line = "";
        foreach (string field in new string[] { "Tafel", "", "board", "=Brett", comment })
            line += (line == "" ? "" : ";") + addField.Invoke(writer, new object[] { "\"", field, level });
        ControlEditPage page = ImportNew(Write("a.csv", line + lineEnd + "Stift;pen" + lineEnd));
        Assert.Equal(comment, Entry(page, "Tafel").COMMENT);
        Assert.Equal("=Brett", Entry(page, "Tafel").LANGUAGE2_EXTENSION);
        Assert.Equal("pen", Entry(page, "Stift").LANGUAGE2);
    }
}
