/*
 * Redirects HOME, XDG_CONFIG_HOME and MONO_REGISTRY_PATH to a new temp directory for each test, so
 * the user configuration the tests load and save lives there, and restores them in Dispose. Tests
 * open FormOptions non-modally on one tab, change controls found by name, press OK or Cancel, and
 * then reload the settings or inspect the CONFIGURATION the form was given. A modal child dialog
 * is answered from a WinForms timer, which keeps ticking while the modal loop blocks the test.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tortetro;
using Xunit;

// The options dialog (FormOptions) and the provider dialog (FormOptionsOnlineSearch).
public class OptionsTests : IDisposable
{
    private readonly string temp = Path.Combine(Path.GetTempPath(), "tortetro-options-" + Guid.NewGuid().ToString("N"));
    private readonly Form main = new Form { Name = "FormMain" };

    private static readonly string[] Variables = { "HOME", "XDG_CONFIG_HOME", "MONO_REGISTRY_PATH" };
    /// <summary>
    /// Holds the original values in the same order as Variables. Dispose writes them back, and a
    /// null value removes a variable that was not set before.
    /// </summary>
    private readonly string[] saved = Variables.Select(Environment.GetEnvironmentVariable).ToArray();

    public OptionsTests()
    {
        main.Show();  // opens the display while HOME is still the real one
        Directory.CreateDirectory(temp);
        Environment.SetEnvironmentVariable("HOME", temp);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(temp, ".config"));
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(temp, "registry"));
    }

    public void Dispose()
    {
        main.Dispose();
        for (int i = 0; i < Variables.Length; i++)
            Environment.SetEnvironmentVariable(Variables[i], saved[i]);
        Directory.Delete(temp, true);
    }

    private static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested controls too, such as those on tab pages. Indexing [0] throws if no
        // control has that name.
        return (T)form.Controls.Find(name, true)[0];
    }

    private static FormOptions Open(CONFIGURATION config, int tab)
    {
        FormOptions form = new FormOptions(config);
        // Show rather than ShowDialog, so the test keeps control. The tests use tabs 0 to 6:
        // search, viewer, trainer, editor, symbols, autocorrection and backup.
        form.Show();
        form.tabControl.SelectedIndex = tab;
        return form;
    }

    // Closes the modal provider dialog with the given URL and first language.
    private static void AnswerProviderDialog(string url, string language1)
    {
        // Polls until the provider dialog exists, stops itself, and fills in the first language
        // and URL before pressing OK.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            FormOptionsOnlineSearch dialog = Application.OpenForms.OfType<FormOptionsOnlineSearch>().FirstOrDefault();
            if (dialog == null)
                return;
            timer.Stop();
            Find<ComboBox>(dialog, "comboBoxLanguage1").Text = language1;
            Find<TextBox>(dialog, "textBoxUrl").Text = url;
            Find<Button>(dialog, "buttonOK").PerformClick();
        };
        timer.Start();
    }

    [Fact]
    public void Ok_SavesEveryTab_AndTheNextLoadShowsIt()
    {
        // An error inside OK opens a modal error window: close it, so that the test fails below.
        Timer closeErrors = new Timer { Interval = 2000 };
        // Checks every 2 seconds and closes any modal form.
        closeErrors.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
        closeErrors.Start();
        FormOptions form = Open(Module1.LoadUserSettings(), 0);
        Find<CheckBox>(form, "checkBoxHotkeyActive").Checked = false;
        // Armed before the click, because buttonSearchAdd opens the provider dialog modally and
        // the click only returns once the dialog closes.
        AnswerProviderDialog("http://neu.example/?q=Suchterm", "Deutsch");
        Find<Button>(form, "buttonSearchAdd").PerformClick();
        form.tabControl.SelectedIndex = 1;
        Find<ComboBox>(form, "comboBoxViewerSortOrder").SelectedIndex = 3;
        Find<CheckBox>(form, "checkBoxViewerShowPics").Checked = false;
        form.tabControl.SelectedIndex = 2;
        Find<NumericUpDown>(form, "numericUpDownTrainerQuerryPasses").Value = 7;
        form.tabControl.SelectedIndex = 3;
        Find<CheckBox>(form, "checkBoxAutoSave").Checked = true;
        Find<ComboBox>(form, "comboBoxAutoSaveTime").SelectedItem = "30";
        form.tabControl.SelectedIndex = 4;
        DataGridView symbols = Find<DataGridView>(form, "dataGridViewSymbols");
        symbols.CurrentCell = symbols.Rows[0].Cells[0];
        // Deletes the first symbol row, "ä". The saved settings still hold it, marked DISABLED.
        Find<Button>(form, "buttonSymbolDeleteRow").PerformClick();
        form.tabControl.SelectedIndex = 5;
        DataTable corrections = (DataTable)Find<DataGridView>(form, "dataGridViewAutoCorrection").DataSource;
        DataRow added = corrections.NewRow();
        added["ORIGINAL"] = "wiel";
        added["CORRECTED"] = "weil";
        added["LANGUAGE"] = "Deutsch";
        corrections.Rows.Add(added);
        form.tabControl.SelectedIndex = 6;
        Find<ComboBox>(form, "comboBoxBackupTime").SelectedIndex = 2;
        Find<ComboBox>(form, "comboBoxBackupMaxBackups").SelectedIndex = 2;

        Find<Button>(form, "buttonOk").PerformClick();
        closeErrors.Dispose();

        Assert.Equal(DialogResult.OK, form.DialogResult);
        // No error log may have been written while saving.
        Assert.False(File.Exists(Module1.GetConfigDir() + "fehler.log"));
        CONFIGURATION saved = Module1.LoadUserSettings();
        Assert.False(saved.SEARCH[0].HOTKEY_ACTIVE);
        // The new provider is saved with "Alle Sprachen" as second language, which the dialog
        // never set, and the list grows to 3.
        Assert.Contains(saved.SEARCH_ONLINESEARCH.Cast<CONFIGURATION.SEARCH_ONLINESEARCHRow>(), r => r.URL == "http://neu.example/?q=Suchterm" && r.LANGUAGE1 == "Deutsch" && r.LANGUAGE2 == "Alle Sprachen");
        Assert.Equal(3, saved.SEARCH_ONLINESEARCH.Count);
        Assert.Equal(3, saved.VIEWER[0].SORTORDER);
        Assert.False(saved.VIEWER[0].SHOWPICS);
        Assert.Equal(7, saved.TRAINER[0].QUERRY_PASSES);
        Assert.True(saved.EDITOR[0].AUTOSAVE);
        Assert.Equal(30, saved.EDITOR[0].AUTOSAVE_TIME);
        Assert.True(saved.SYMBOLS.Cast<CONFIGURATION.SYMBOLSRow>().Single(r => r.SYMBOL == "ä").DISABLED);
        CONFIGURATION.AUTOCORRECTIONLISTRow wiel = saved.AUTOCORRECTIONLIST.Cast<CONFIGURATION.AUTOCORRECTIONLISTRow>().Single(r => r.ORIGINAL == "wiel");
        Assert.True(wiel.IsDISABLEDNull() || !wiel.DISABLED);
        Assert.Equal(2, saved.BACKUP[0].TIME);
        Assert.NotEqual(0, saved.BACKUP[0].MAXBACKUPS);
    }

    [Fact]
    public void Ok_KeepsRemovedRowsDisabled_AndDisablesRowsOfDisabledLanguages()
    {
        CONFIGURATION config = Module1.LoadUserSettings();
        foreach (CONFIGURATION.LANGUAGESRow language in config.LANGUAGES)
            language.DISABLED = language.NAME == "Französisch" || language.NAME == "Englisch (Allgemein)";
        FormOptions form = Open(config, 5);
        DataGridView grid = Find<DataGridView>(form, "dataGridViewAutoCorrection");
        grid.CurrentCell = grid.Rows[0].Cells[0];
        // Deletes the first correction row, "dei". OK keeps it in the list as a disabled row.
        Find<Button>(form, "buttonAutoCorrectionDeleteRow").PerformClick();
        Find<Button>(form, "buttonOk").PerformClick();

        Func<string, bool> symbolDisabled = s => config.SYMBOLS.Cast<CONFIGURATION.SYMBOLSRow>().Single(r => r.SYMBOL == s).DISABLED;
        Func<string, bool> correctionDisabled = o => config.AUTOCORRECTIONLIST.Cast<CONFIGURATION.AUTOCORRECTIONLISTRow>().Single(r => r.ORIGINAL == o).DISABLED;
        // All 12 symbols are still there: disabling marks rows instead of removing them.
        Assert.Equal(12, config.SYMBOLS.Count);
        Assert.True(symbolDisabled("é"));
        Assert.False(symbolDisabled("ä"));
        Assert.True(correctionDisabled("dei"));
        Assert.True(correctionDisabled("teh"));
        Assert.False(correctionDisabled("nciht"));

        // The disabled rows are not offered again, and a second OK keeps them.
        form = Open(config, 5);
        // Reopened, the grid shows only the one row still enabled. OK keeps all 3 rows, with "dei"
        // still disabled.
        Assert.Equal(1, ((DataTable)Find<DataGridView>(form, "dataGridViewAutoCorrection").DataSource).Rows.Count);
        Find<Button>(form, "buttonOk").PerformClick();
        Assert.Equal(3, config.AUTOCORRECTIONLIST.Count);
        Assert.True(correctionDisabled("dei"));
    }

    // "Eintrag hinzufügen" adds a row and opens its first cell; the user types into it
    // and sets the other cells. A row left empty is not saved.
    [Fact]
    public void AddedRows_AreSavedOnOk_EmptyOnesAreNot()
    {
        FormOptions form = Open(Module1.LoadUserSettings(), 4);
        // The add button creates a row and starts editing its first cell. The first value is typed
        // into the editing control, and moving CurrentCell commits it before the next cell is set.
        Action<string, string, object[]> add = (grid, button, values) =>
        {
            DataGridView view = Find<DataGridView>(form, grid);
            Find<Button>(form, button).PerformClick();
            if (values.Length == 0)
                return;
            view.EditingControl.Text = (string)values[0];
            for (int i = 1; i < values.Length; i++)
            {
                view.CurrentCell = view.CurrentRow.Cells[i];
                view.CurrentCell.Value = values[i];
            }
        };
        // Values follow the grid's column order. The saved row shows the table's order instead:
        // "å", "Q", false, true, "Deutsch".
        add("dataGridViewSymbols", "buttonSymbolAddRow", new object[] { "å", false, true, "Q", "Deutsch" });
        // An add with no values leaves an empty row, which OK does not save, so there are 13
        // symbols and 4 corrections.
        add("dataGridViewSymbols", "buttonSymbolAddRow", new object[0]);
        form.tabControl.SelectedIndex = 5;
        add("dataGridViewAutoCorrection", "buttonAutoCorrectionAddRow", new object[] { "hte", "the", "Englisch (Allgemein)" });
        add("dataGridViewAutoCorrection", "buttonAutoCorrectionAddRow", new object[0]);
        Find<Button>(form, "buttonOk").PerformClick();

        CONFIGURATION saved = Module1.LoadUserSettings();
        Assert.Equal(13, saved.SYMBOLS.Count);
        Assert.Equal(new object[] { "å", "Q", false, true, "Deutsch" }, saved.SYMBOLS[12].ItemArray.Take(5));
        Assert.Equal(4, saved.AUTOCORRECTIONLIST.Count);
        Assert.Equal(new object[] { "hte", "the", "Englisch (Allgemein)" }, saved.AUTOCORRECTIONLIST[3].ItemArray.Take(3));
    }

    // The user sorts a grid by its first column, changes the first row's value so that
    // it sorts elsewhere, and moves on to another row. The row stays where it was edited, and Ok
    // saves it.
    [Fact]
    public void SortedGrids_EditedRowsStay_AndAreSavedOnOk()
    {
        FormOptions form = Open(Module1.LoadUserSettings(), 4);
        Action<string, string> edit = (name, value) =>
        {
            DataGridView grid = Find<DataGridView>(form, name);
            // Sorts ascending, edits row 0, then moves to row 1. The edited value must still be in
            // row 0 instead of being sorted away.
            grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Assert.Equal(value, grid.Rows[0].Cells[0].Value);
        };
        edit("dataGridViewSymbols", "zz");
        form.tabControl.SelectedIndex = 5;
        edit("dataGridViewAutoCorrection", "zzz");
        Find<Button>(form, "buttonOk").PerformClick();

        CONFIGURATION saved = Module1.LoadUserSettings();
        Assert.Contains(saved.SYMBOLS.Cast<CONFIGURATION.SYMBOLSRow>(), r => r.SYMBOL == "zz" && !r.DISABLED);
        // The edited correction keeps its other columns, here CORRECTED "die", and stays enabled.
        Assert.Contains(saved.AUTOCORRECTIONLIST.Cast<CONFIGURATION.AUTOCORRECTIONLISTRow>(), r => r.ORIGINAL == "zzz" && r.CORRECTED == "die" && !r.DISABLED);
    }

    [Fact]
    public void ProviderDialog_AcceptsOnlyAUrlWithSuchtermAndBothLanguages()
    {
        FormOptionsOnlineSearch dialog = new FormOptionsOnlineSearch("Deutsch", "Englisch (GB)", "http://a.example/?q=x", Module1.LoadUserSettings());
        dialog.Show();
        Button ok = Find<Button>(dialog, "buttonOK");
        // The initial URL lacks the search-term marker, so OK is disabled. It is enabled once the
        // URL has it (spelled SUCHTERM here, Suchterm in the OK test), and disabled again when the
        // second language is emptied.
        Assert.False(ok.Enabled);
        Find<TextBox>(dialog, "textBoxUrl").Text = "http://a.example/?q=SUCHTERM";
        Assert.True(ok.Enabled);
        Find<ComboBox>(dialog, "comboBoxLanguage2").Text = "";
        Assert.False(ok.Enabled);
        dialog.Dispose();
    }

    [Fact]
    public void Cancel_KeepsTheOldValuesAndSavesNothing()
    {
        CONFIGURATION config = Module1.LoadUserSettings();
        FormOptions form = Open(config, 0);
        DataGridView hotkey = Find<DataGridView>(form, "dataGridViewHotkey");
        hotkey.Rows[0].Cells[1].Value = true;
        // Ends the binding's current edit, which pushes the cell value into the bound row. The
        // next line shows that edits reach config right away.
        hotkey.BindingContext[hotkey.DataSource].EndCurrentEdit();
        Assert.True(config.SEARCH[0].HOTKEY_SHIFT);
        form.tabControl.SelectedIndex = 3;
        Find<CheckBox>(form, "checkBoxAutoSave").Checked = true;

        // Cancel must undo those edits, HOTKEY_SHIFT back to false and AUTOSAVE still false, and
        // write no configuration file.
        Find<Button>(form, "buttonCancel").PerformClick();

        Assert.Equal(DialogResult.Cancel, form.DialogResult);
        Assert.False(config.SEARCH[0].HOTKEY_SHIFT);
        Assert.False(config.EDITOR[0].AUTOSAVE);
        Assert.False(File.Exists(Module1.GetUserConfigFile()));
    }
}
