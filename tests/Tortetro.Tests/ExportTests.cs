/*
 * Builds a four-entry glossary with three chapters in a new page, then drives
 * ControlEditPage.Export end to end and checks the files it writes. While Export blocks in its
 * modal save dialog, a WinForms timer fills that dialog and hands any option dialog that follows
 * to a handler. The constructor fixes the data every test checks: chapters stored in the order
 * Tiere, Farben, Zahlen but positioned 2, 1, 3, and entries carrying extensions, quotes, a
 * backslash and line breaks. It also writes two picture files for e1. The file type picks the
 * format (1 glr, 2 HTML, 3 CSV), and the tests compare either the exact text or the relative
 * position of markers in it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Tortetro;
using Tortetro.Tests;
using Xunit;
using static Tortetro.Tests.TestSupport;

/// <summary>
/// Export of a glossary as Tortetro-Dokument, HTML page and CSV file through
/// ControlEditPage.Export (save dialog, option dialogs) and Glossar.
/// </summary>
public class ExportTests : IDisposable
{
    /// <summary>
    /// Per-test directory from TestSupport.Isolate. Dispose deletes it with everything the test
    /// wrote there.
    /// </summary>
    private readonly string dir;
    private readonly CONFIGURATION config;
    /// <summary>
    /// Shown in the constructor before the page is built on it, so dialogs opened by the page have
    /// a visible owner.
    /// </summary>
    private readonly Form parent = new Form();
    private readonly ControlEditPage page;
    private readonly GLR1 data;

    public ExportTests()
    {
        dir = TestSupport.Isolate("export");
        config = Module1.LoadUserSettings();
        // Points the glossary path setting into the per-test directory, so whatever New creates
        // there goes when Dispose deletes dir.
        config.EDITOR[0].GLOSSARPATH = Path.Combine(dir, "Glossare");
        parent.Show();
        page = new ControlEditPage(parent, config);
        // Registered before New, which opens FormGlossarSettings. The title "Tiere" comes back as
        // "Tortetro - Tiere" in the HTML and as HEAD TITLE in the glr file.
        When("FormGlossarSettings", f =>
        {
            Field<ComboBox>(f, "comboBoxLanguage1").Text = "Deutsch";
            Field<ComboBox>(f, "comboBoxLanguage2").Text = "Englisch";
            Field<TextBox>(f, "textBoxTitle").Text = "Tiere";
            Field<Button>(f, "buttonOk").PerformClick();
        });
        Assert.True(page.New());
        // The glossary and its data set are taken from the page by field name, so rows can be
        // added without going through the editor UI.
        Glossar glossar = Field<Glossar>(page, "glossar");
        data = Field<GLR1>(glossar, "GlossarData");
        // Table order differs from POSITION order (Farben 1, Tiere 2, Zahlen 3).
        data.THEME.AddTHEMERow("Tiere", 2);
        data.THEME.AddTHEMERow("Farben", 1);
        data.THEME.AddTHEMERow("Zahlen", 3);
        // e1's first-language extension holds a synonym "=Köter" and an antonym "!Katze", with
        // "abwertend" as the extension comment. The Excel CSV test expects them as " = Köter
        // (abwertend)\n≠ Katze", so each prefix becomes a symbol and the comment is appended in
        // brackets.
        Entry("e1", "Tiere", "Hund", "=Köter\r\n!Katze", "dog", "=hound", "Haustier", "abwertend\r\n", null);
        Entry("e2", "Tiere", "Katze", null, "cat", null, null, null, null);
        // e3 exercises escaping: embedded quotes, a backslash and a two-line comment. Excel output
        // doubles the quotes, while Unix output doubles the backslash and writes the line break as
        // \n.
        Entry("e3", "Farben", "blau \"hell\"", null, "light\\blue", null, "Zeile1\r\nZeile2", null, null);
        Entry("e4", "Zahlen", "eins", null, "one", null, null, null, null);
        // The pictures are named after the entry ID "e1", one full-size and one "_thumbnail". The
        // HTML test expects both to be copied next to the page.
        string pictures = Path.Combine(glossar.GetFullDirectoryPath(), "bilder");
        Directory.CreateDirectory(pictures);
        // A blank 8x8 bitmap is enough, because only the file names and copies are checked, not
        // the image.
        using (Bitmap bitmap = new Bitmap(8, 8))
        {
            bitmap.Save(Path.Combine(pictures, "e1.pic"));
            bitmap.Save(Path.Combine(pictures, "e1_thumbnail.pic"));
        }
    }

    public void Dispose()
    {
        page.Dispose();
        // Runs backwards because disposing a form removes it from OpenForms, which would shift the
        // indexes still to be visited.
        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            Application.OpenForms[i].Dispose();
        // A failed delete is ignored, so cleanup never replaces the test's own result with an
        // exception.
        try { Directory.Delete(dir, true); } catch (Exception) { }
    }

    private void Entry(string id, string theme, string l1, string l1Ext, string l2, string l2Ext, string comment, string l1ExtComment, string l2ExtComment)
    {
        data.ENTRY.AddENTRYRow(id, theme, l1, l1Ext, l2, l2Ext, comment, l1ExtComment, l2ExtComment);
    }

    /// <summary>
    /// ControlEditPage.Export: the save dialog gets the file and its type (filter index), then
    /// options (if given) handles the option dialog. Returns Export's result.
    /// </summary>
    private bool Export(string file, int filterIndex, string optionsForm = null, Action<Form> options = null)
    {
        // A Windows Forms timer ticks on the UI thread. It therefore still fires while page.Export
        // sits in the save dialog's modal message loop.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
            {
                // The save dialog shows up as a form of type DialogForm. Its "owner" field holds
                // the object whose file type box, file name box and save button are filled in.
                if (f.GetType().Name == "DialogForm")
                {
                    // Stopped first, so later ticks cannot fill a second dialog or the same one
                    // twice.
                    timer.Stop();
                    object dialog = Field<object>(f, "owner");
                    // filterIndex counts from 1, like a file dialog's FilterIndex, while
                    // SelectedIndex counts from 0. For example, CSV is filter 3, which selects
                    // item 2.
                    Field<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = filterIndex - 1;
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                    // The option handler is registered only after the save click, because the
                    // option dialog opens once a file has been chosen.
                    if (options != null)
                        When(optionsForm, options);
                    return;
                }
            }
        };
        timer.Start();
        // Returns false when the export is cancelled, as CancelInOptionsWritesNothing checks.
        return page.Export();
    }

    /// <summary>
    /// Sets every item, checking it exactly when its text is in themes. Chapters not named end up
    /// unchecked even if the dialog checked them by default.
    /// </summary>
    private static void Check(Form f, string list, params string[] themes)
    {
        CheckedListBox box = Field<CheckedListBox>(f, list);
        for (int i = 0; i < box.Items.Count; i++)
            box.SetItemChecked(i, Array.IndexOf(themes, box.Items[i]) >= 0);
    }

    private string Csv(Action<Form> options)
    {
        string file = Path.Combine(dir, "export.csv");
        // File type 3 is CSV. The options form is FormCSVExportOptions, whose OK button is named
        // "buttonOK", unlike the HTML form's "buttonOk".
        Assert.True(Export(file, 3, "FormCSVExportOptions", options));
        byte[] bytes = File.ReadAllBytes(file);
        // The file must start with the little-endian UTF-16 byte order mark 0xFF 0xFE. Decoding
        // then skips those 2 bytes, so the returned text starts with the first field.
        Assert.Equal(new byte[] { 0xFF, 0xFE }, new byte[] { bytes[0], bytes[1] }); // UTF-16 LE
        return Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2);
    }

    [Fact]
    public void GlrExportReopensWithSameEntries()
    {
        string file = Path.Combine(dir, "export.glr");
        // glr export needs no option dialog, so no handler is passed.
        Assert.True(Export(file, 1));
        GLR1 read = new GLR1();
        read.ReadXml(file);
        Assert.Equal("Tiere", read.HEAD[0].TITLE);
        Assert.Equal(3, read.THEME.Count);
        Assert.Equal(data.ENTRY.Count, read.ENTRY.Count);
        for (int i = 0; i < data.ENTRY.Count; i++)
            Assert.Equal(data.ENTRY[i].ItemArray, read.ENTRY[i].ItemArray);
    }

    [Fact]
    public void HtmlHasSelectedChaptersInPositionOrderAndPicturesBesideIt()
    {
        string file = Path.Combine(dir, "Mein Export.html");
        // Only Tiere and Farben are checked, and Zahlen is left out. Chapter sorting and picture
        // export are turned on.
        Assert.True(Export(file, 2, "FormGlossarExportOptions", f =>
        {
            Check(f, "checkedListBoxExportThemes", "Tiere", "Farben");
            Field<CheckBox>(f, "checkBoxExportChapterSort").Checked = true;
            Field<CheckBox>(f, "checkBoxExportPictures").Checked = true;
            Field<Button>(f, "buttonOk").PerformClick();
        }));
        string html = File.ReadAllText(file);
        Assert.Contains("Tortetro - Tiere", html);
        // Splitting on the heading marker and subtracting one counts its occurrences, so each
        // selected chapter heading must appear exactly once.
        Assert.Equal(1, html.Split(new[] { "italic;\">Farben<" }, StringSplitOptions.None).Length - 1);
        Assert.Equal(1, html.Split(new[] { "italic;\">Tiere<" }, StringSplitOptions.None).Length - 1);
        // Farben comes before Tiere although Tiere is first in the table, because chapter sorting
        // follows POSITION (1 before 2).
        Assert.True(html.IndexOf("italic;\">Farben<") < html.IndexOf("italic;\">Tiere<"));
        Assert.DoesNotContain("Zahlen", html);
        Assert.DoesNotContain("eins", html);
        // The ö of "Köter" is written as the numeric entity for code point 246.
        Assert.Contains("K&#246;ter", html);
        // The page name contains a space, and the pictures go to "<page name>-Dateien". The link
        // href escapes the space as %20, while the thumbnail's src keeps it.
        Assert.Contains("<a href=\"Mein%20Export-Dateien/e1.pic\"", html);
        Assert.Contains("src=\"Mein Export-Dateien/e1_thumbnail.pic\"", html);
        Assert.True(File.Exists(Path.Combine(dir, "Mein Export-Dateien", "e1.pic")));
        Assert.True(File.Exists(Path.Combine(dir, "Mein Export-Dateien", "e1_thumbnail.pic")));
        // The progress form must be gone once Export returns.
        Assert.Null(Application.OpenForms["FormProgress"]);
    }

    [Fact]
    public void HtmlSortOrderAndSwapWithoutChaptersClosesProgress()
    {
        string file = Path.Combine(dir, "export.html");
        Assert.True(Export(file, 2, "FormGlossarExportOptions", f =>
        {
            Field<CheckBox>(f, "checkBoxExportChapterSort").Checked = false;
            // Swapping languages puts English in the first column. The expected order one,
            // light\blue, dog, cat is the second language sorted descending.
            Field<ComboBox>(f, "comboBoxExportSortOrder").SelectedIndex = 3; // Sprache2 Z-A
            Field<CheckBox>(f, "checkBoxExportExchangeLanguages").Checked = true;
            Field<Button>(f, "buttonOk").PerformClick();
        }));
        string html = File.ReadAllText(file);
        Assert.True(html.IndexOf(">one<") < html.IndexOf(">light\\blue<") && html.IndexOf(">light\\blue<") < html.IndexOf(">dog<") && html.IndexOf(">dog<") < html.IndexOf(">cat<"));
        // The column headings are swapped as well, so Englisch is written before Deutsch.
        Assert.True(html.IndexOf("&nbsp;Englisch<") < html.IndexOf("&nbsp;Deutsch<"));
        Assert.True(html.IndexOf(">dog<") < html.IndexOf(">Hund<"));
        Assert.Null(Application.OpenForms["FormProgress"]);
    }

    [Fact]
    public void HtmlOfGlossarWithoutChapters()
    {
        // Clearing both tables leaves a glossary with no chapters and no entries.
        data.ENTRY.Clear();
        data.THEME.Clear();
        string file = Path.Combine(dir, "leer.html");
        string error = "";
        // Every message box text is appended to error. Afterwards an empty string means no message
        // was shown.
        Timer boxes = TestSupport.AnswerMessageBoxes(text => error += text);
        bool exported = Export(file, 2, "FormGlossarExportOptions", f => Field<Button>(f, "buttonOk").PerformClick());
        boxes.Stop();
        Assert.Equal("", error);
        Assert.True(exported);
        Assert.Contains("</html>", File.ReadAllText(file));
    }

    [Fact]
    public void ChaptersSharingAPositionAreAllListedAndExported()
    {
        // THEME[2] is Zahlen (the third row added), so Tiere and Zahlen now both have position 2.
        // The dialog lists Farben, Tiere, Zahlen: the tie keeps table order, in which Tiere was
        // added first.
        data.THEME[2].POSITION = 2; // Zahlen shares Tiere's position
        string file = Path.Combine(dir, "gleich.html");
        string[] listed = null;
        Assert.True(Export(file, 2, "FormGlossarExportOptions", f =>
        {
            listed = Field<CheckedListBox>(f, "checkedListBoxExportThemes").Items.Cast<string>().ToArray();
            Field<CheckBox>(f, "checkBoxExportChapterSort").Checked = true;
            Field<Button>(f, "buttonOk").PerformClick();
        }));
        Assert.Equal(new[] { "Farben", "Tiere", "Zahlen" }, listed);
        string html = File.ReadAllText(file);
        Assert.True(html.IndexOf("italic;\">Farben<") < html.IndexOf("italic;\">Tiere<") && html.IndexOf("italic;\">Tiere<") < html.IndexOf("italic;\">Zahlen<"));
        Assert.Contains("eins", html);
    }

    [Fact]
    public void CsvForExcelQuotesFieldsAndHasChapterHeadings()
    {
        // Each entry is written as five quoted fields: word, extension, translation, extension,
        // comment. Chapters come in position order, each on its own heading line. Embedded quotes
        // are doubled, line breaks inside a field become \n, and every record ends with \r\n.
        string csv = Csv(f => Field<Button>(f, "buttonOK").PerformClick()); // defaults: MS Excel, {Tab}, "
        Assert.Equal(
            "\"Farben\"\r\n" +
            "\"blau \"\"hell\"\"\"\t\"\"\t\"light\\blue\"\t\"\"\t\"Zeile1\nZeile2\"\r\n" +
            "\"Tiere\"\r\n" +
            "\"Hund\"\t\" = Köter (abwertend)\n≠ Katze\"\t\"dog\"\t\" = hound\"\t\"Haustier\"\r\n" +
            "\"Katze\"\t\"\"\t\"cat\"\t\"\"\t\"\"\r\n" +
            "\"Zahlen\"\r\n" +
            "\"eins\"\t\"\"\t\"one\"\t\"\"\t\"\"\r\n", csv);
    }

    [Fact]
    public void CsvForAcrossLeavesOutAntonyms()
    {
        string csv = Csv(f =>
        {
            Check(f, "checkedListBoxExportThemes", "Tiere");
            ((FormCSVExportOptions)f).comboBoxSystem.SelectedIndex = 4;
            Field<Button>(f, "buttonOK").PerformClick();
        });
        Assert.Equal(
            "\"Tiere\";\"Hund\";\"= Köter (abwertend)\";\"dog\";\"= hound\";\"Haustier\"\r\n" +
            "\"Tiere\";\"Katze\";\"\";\"cat\";\"\";\"\"\r\n", csv);
    }

    [Fact]
    public void CsvForUnixWithSpaceSeparatorSortedAndSwapped()
    {
        string csv = Csv(f =>
        {
            FormCSVExportOptions o = (FormCSVExportOptions)f;
            o.comboBoxSystem.SelectedIndex = 2;
            o.comboBoxFieldSep.Text = "{Leer}";
            o.comboBoxTextSep.Text = "'";
            Check(f, "checkedListBoxExportThemes", "Tiere", "Farben");
            Field<ComboBox>(f, "comboBoxExportChapterFormat").SelectedIndex = 2;
            Field<CheckBox>(f, "checkBoxExportSynAntonyms").Checked = false;
            Field<ComboBox>(f, "comboBoxExportSortOrder").SelectedIndex = 1; // Sprache1 Z-A
            Field<CheckBox>(f, "checkBoxExportExchangeLanguages").Checked = true;
            Field<Button>(f, "buttonOK").PerformClick();
        });
        Assert.Equal(
            "'cat' 'Katze' ''\n" +
            "'dog' 'Hund' 'Haustier'\n" +
            "'light\\\\blue' 'blau \"hell\"' 'Zeile1\\nZeile2'\n", csv);
    }

    [Fact]
    public void CsvOptionsRefuseBadSeparatorsAndKeepTheSavedOnes()
    {
        string errors = "";
        Timer boxes = TestSupport.AnswerMessageBoxes(text => errors += text);
        // The first OK with an empty field separator is refused with a message. The second, with
        // both separators "'", is refused too. Cancel then ends the dialog, so Export returns
        // false.
        Assert.False(Export(Path.Combine(dir, "b.csv"), 3, "FormCSVExportOptions", f =>
        {
            FormCSVExportOptions o = (FormCSVExportOptions)f;
            o.comboBoxSystem.SelectedIndex = 2;
            o.comboBoxFieldSep.Text = "";
            Field<Button>(f, "buttonOK").PerformClick();
            o.comboBoxFieldSep.Text = "'";
            o.comboBoxTextSep.Text = "'";
            Field<Button>(f, "buttonOK").PerformClick();
            Field<Button>(f, "buttonCancel").PerformClick();
        }));
        boxes.Stop();
        Assert.Contains("Feldtrennzeichen eingegeben", errors);
        Assert.Contains("verschieden sein", errors);
        // The refused input never reached the settings: compatibility stays 0, the field separator
        // is not "'", and no user configuration file is written.
        Assert.Equal(0, config.EXPORTOPTIONS[0].CSV_COMPATIBILITY);
        Assert.NotEqual("'", config.EXPORTOPTIONS[0].CSV_FIELDSEPERATOR);
        Assert.False(File.Exists(Module1.GetUserConfigFile()));
    }

    [Fact]
    public void CancelInOptionsWritesNothing()
    {
        Assert.False(Export(Path.Combine(dir, "a.html"), 2, "FormGlossarExportOptions", f => Field<Button>(f, "buttonCancel").PerformClick()));
        Assert.False(Export(Path.Combine(dir, "a.csv"), 3, "FormCSVExportOptions", f => Field<Button>(f, "buttonCancel").PerformClick()));
        // Cancelling either option dialog leaves no file or folder starting with "a" in dir.
        Assert.Empty(Directory.GetFileSystemEntries(dir, "a*"));
    }
}
