/*
 * Runs a modal dialog that edits the CSV export settings held in EXPORTOPTIONS[0] of the
 * configuration and picks which glossary chapters to export. Load copies the stored values into
 * the controls. The compatibility handler presets the separators and locks options for its first
 * and last entries. The chapter-format and chapter-sort handlers keep those two options consistent
 * with each other. When OK is clicked, the entries are validated, the control values are written
 * back into config, the checked chapter names are recorded for GetSelectedThemes, and config is
 * passed to Module1.SaveUserSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
    public class FormCSVExportOptions : Form
    {
        private Button buttonOK;
        private Button buttonCancel;
        private Label label1;
        /// <summary>
        /// Its DropDownStyle stays at the default, so while enabled any text can be typed besides
        /// the listed items, and that text is stored as is; "{Tab}" and "{Leer}" are kept as those
        /// literal strings.
        /// </summary>
        public ComboBox comboBoxFieldSep;
        private Label label2;
        /// <summary>
        /// May be left empty, which buttonOK_Click accepts only after a warning the user confirms.
        /// </summary>
        public ComboBox comboBoxTextSep;
        private GroupBox groupBox1;
        /// <summary>
        /// Its SelectedIndex is stored as CSV_COMPATIBILITY, and
        /// comboBoxSystem_SelectedIndexChanged tests indexes 0 and 4, so the item order must not
        /// change.
        /// </summary>
        public ComboBox comboBoxSystem;
        private Label label4;
        private Label label3;
        /// <summary>
        /// Filled in Load with one checked entry per GlossarData.THEME name; the checked entries
        /// become SelectedThemes in list order.
        /// </summary>
        private CheckedListBox checkedListBoxExportThemes;
        private CheckBox checkBoxExportExchangeLanguages;
        /// <summary>
        /// Stored by index as SORTORDER, so reordering the items changes the meaning of saved
        /// settings.
        /// </summary>
        private ComboBox comboBoxExportSortOrder;
        private Label label5;
        private CheckBox checkBoxExportSynAntonyms;
        private CheckBox checkBoxExportComments;
        private CheckBox checkBoxExportChapterSort;
        private Label label6;
        /// <summary>
        /// Index 0 writes the chapter name as a heading, 1 as a record, and 2 leaves it out, going
        /// by the item texts; the index is stored as CSV_CHAPTERFORMAT.
        /// </summary>
        private ComboBox comboBoxExportChapterFormat;
        /// <summary>
        /// Read in Load and written only in buttonOK_Click; Cancel leaves it untouched because
        /// buttonCancel has no handler.
        /// </summary>
        private CONFIGURATION config;
        private GLR1 GlossarData;
        private string[] SelectedThemes;
        /// <summary>
        /// Uses a warning icon and a fixed title; it is shown only for compatibility index 4.
        /// </summary>
        private ToolTip toolTip;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent runs first so the controls exist; no values go into the controls
        /// until the Load event.
        /// </summary>
        public FormCSVExportOptions(GLR1 GlossarData, CONFIGURATION Configuration)
        {
            this.InitializeComponent();
            this.GlossarData = GlossarData;
            this.config = Configuration;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the layout, this wires the handlers: OK click, compatibility change,
        /// chapter-sort change, chapter-format change, Load and Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCSVExportOptions));
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.label1 = new Label();
            this.comboBoxFieldSep = new ComboBox();
            this.label2 = new Label();
            this.comboBoxTextSep = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.comboBoxSystem = new ComboBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.checkedListBoxExportThemes = new CheckedListBox();
            this.checkBoxExportExchangeLanguages = new CheckBox();
            this.comboBoxExportSortOrder = new ComboBox();
            this.label5 = new Label();
            this.checkBoxExportSynAntonyms = new CheckBox();
            this.checkBoxExportComments = new CheckBox();
            this.checkBoxExportChapterSort = new CheckBox();
            this.label6 = new Label();
            this.comboBoxExportChapterFormat = new ComboBox();
            this.toolTip = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(385, 229);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(111, 24);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Exportieren";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(259, 229);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(111, 24);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Abbruch";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(221, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Feldtrenner:";
            // 
            // comboBoxFieldSep
            // 
            this.comboBoxFieldSep.Enabled = false;
            this.comboBoxFieldSep.FormattingEnabled = true;
            this.comboBoxFieldSep.Items.AddRange(new object[] {
                ";",
                ",",
                ":",
                "{Tab}",
                "{Leer}"});
            this.comboBoxFieldSep.Location = new Point(286, 21);
            this.comboBoxFieldSep.Name = "comboBoxFieldSep";
            this.comboBoxFieldSep.Size = new Size(60, 21);
            this.comboBoxFieldSep.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(347, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Texttrenner:";
            // 
            // comboBoxTextSep
            // 
            this.comboBoxTextSep.Enabled = false;
            this.comboBoxTextSep.FormattingEnabled = true;
            this.comboBoxTextSep.Items.AddRange(new object[] {
                "\"",
                "'"});
            this.comboBoxTextSep.Location = new Point(411, 21);
            this.comboBoxTextSep.Name = "comboBoxTextSep";
            this.comboBoxTextSep.Size = new Size(59, 21);
            this.comboBoxTextSep.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.comboBoxSystem);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBoxFieldSep);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBoxTextSep);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(484, 55);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datensatz (Verwendeter Zeichensatz ist Unicode UTF-16 Little Endian)";
            // 
            // comboBoxSystem
            // 
            this.comboBoxSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSystem.FormattingEnabled = true;
            this.comboBoxSystem.Items.AddRange(new object[] {
                "MS Excel",
                "MS Windows",
                "Unix/Linux",
                "Mac OS",
                "across"});
            this.comboBoxSystem.Location = new Point(77, 21);
            this.comboBoxSystem.Name = "comboBoxSystem";
            this.comboBoxSystem.Size = new Size(141, 21);
            this.comboBoxSystem.TabIndex = 0;
            this.comboBoxSystem.SelectedIndexChanged += new EventHandler(this.comboBoxSystem_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(72, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Kompatibilität:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(256, 80);
            this.label3.Name = "label3";
            this.label3.Size = new Size(173, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Folgende Kapitel werden exportiert:";
            // 
            // checkedListBoxExportThemes
            // 
            this.checkedListBoxExportThemes.FormattingEnabled = true;
            this.checkedListBoxExportThemes.IntegralHeight = false;
            this.checkedListBoxExportThemes.Location = new Point(259, 102);
            this.checkedListBoxExportThemes.Name = "checkedListBoxExportThemes";
            this.checkedListBoxExportThemes.Size = new Size(237, 117);
            this.checkedListBoxExportThemes.TabIndex = 10;
            // 
            // checkBoxExportExchangeLanguages
            // 
            this.checkBoxExportExchangeLanguages.AutoSize = true;
            this.checkBoxExportExchangeLanguages.BackColor = Color.Transparent;
            this.checkBoxExportExchangeLanguages.Location = new Point(12, 156);
            this.checkBoxExportExchangeLanguages.Name = "checkBoxExportExchangeLanguages";
            this.checkBoxExportExchangeLanguages.Size = new Size(134, 17);
            this.checkBoxExportExchangeLanguages.TabIndex = 7;
            this.checkBoxExportExchangeLanguages.Text = "Sprachen vertauschen";
            this.checkBoxExportExchangeLanguages.UseVisualStyleBackColor = false;
            // 
            // comboBoxExportSortOrder
            // 
            this.comboBoxExportSortOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExportSortOrder.FormattingEnabled = true;
            this.comboBoxExportSortOrder.Items.AddRange(new object[] {
                "Sprache1 A-Z",
                "Sprache1 Z-A",
                "Sprache2 A-Z",
                "Sprache2 Z-A"});
            this.comboBoxExportSortOrder.Location = new Point(91, 129);
            this.comboBoxExportSortOrder.Name = "comboBoxExportSortOrder";
            this.comboBoxExportSortOrder.Size = new Size(139, 21);
            this.comboBoxExportSortOrder.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(9, 132);
            this.label5.Name = "label5";
            this.label5.Size = new Size(76, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Sortieren nach";
            // 
            // checkBoxExportSynAntonyms
            // 
            this.checkBoxExportSynAntonyms.AutoSize = true;
            this.checkBoxExportSynAntonyms.BackColor = Color.Transparent;
            this.checkBoxExportSynAntonyms.Location = new Point(12, 179);
            this.checkBoxExportSynAntonyms.Name = "checkBoxExportSynAntonyms";
            this.checkBoxExportSynAntonyms.Size = new Size(182, 17);
            this.checkBoxExportSynAntonyms.TabIndex = 8;
            this.checkBoxExportSynAntonyms.Text = "Synonyme/Antonyme exportieren";
            this.checkBoxExportSynAntonyms.UseVisualStyleBackColor = false;
            // 
            // checkBoxExportComments
            // 
            this.checkBoxExportComments.AutoSize = true;
            this.checkBoxExportComments.BackColor = Color.Transparent;
            this.checkBoxExportComments.Location = new Point(12, 202);
            this.checkBoxExportComments.Name = "checkBoxExportComments";
            this.checkBoxExportComments.Size = new Size(140, 17);
            this.checkBoxExportComments.TabIndex = 9;
            this.checkBoxExportComments.Text = "Kommentare exportieren";
            this.checkBoxExportComments.UseVisualStyleBackColor = false;
            // 
            // checkBoxExportChapterSort
            // 
            this.checkBoxExportChapterSort.AutoSize = true;
            this.checkBoxExportChapterSort.BackColor = Color.Transparent;
            this.checkBoxExportChapterSort.Location = new Point(12, 79);
            this.checkBoxExportChapterSort.Name = "checkBoxExportChapterSort";
            this.checkBoxExportChapterSort.Size = new Size(136, 17);
            this.checkBoxExportChapterSort.TabIndex = 2;
            this.checkBoxExportChapterSort.Text = "Nach Kapiteln sortieren";
            this.checkBoxExportChapterSort.UseVisualStyleBackColor = false;
            this.checkBoxExportChapterSort.CheckedChanged += new EventHandler(this.checkBoxExportChapterSort_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new Point(9, 105);
            this.label6.Name = "label6";
            this.label6.Size = new Size(68, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Kapitelname:";
            // 
            // comboBoxExportChapterFormat
            // 
            this.comboBoxExportChapterFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExportChapterFormat.FormattingEnabled = true;
            this.comboBoxExportChapterFormat.Items.AddRange(new object[] {
                "als Überschrift",
                "als Datensatz",
                "nicht exportieren"});
            this.comboBoxExportChapterFormat.Location = new Point(91, 102);
            this.comboBoxExportChapterFormat.Name = "comboBoxExportChapterFormat";
            this.comboBoxExportChapterFormat.Size = new Size(139, 21);
            this.comboBoxExportChapterFormat.TabIndex = 4;
            this.comboBoxExportChapterFormat.SelectedIndexChanged += new EventHandler(this.comboBoxExportChapterFormat_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = ToolTipIcon.Warning;
            this.toolTip.ToolTipTitle = "Kompatibilität mit across";
            // 
            // FormCSVExportOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.ClientSize = new Size(508, 265);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkedListBoxExportThemes);
            this.Controls.Add(this.checkBoxExportExchangeLanguages);
            this.Controls.Add(this.comboBoxExportChapterFormat);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxExportSortOrder);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBoxExportSynAntonyms);
            this.Controls.Add(this.checkBoxExportComments);
            this.Controls.Add(this.checkBoxExportChapterSort);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCSVExportOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CSVExport - Einstellungen";
            this.Load += new EventHandler(this.FormCSVExportOptions_Load);
            this.Shown += new EventHandler(this.FormCSVExportOptions_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormCSVExportOptions_Load(object sender, EventArgs e)
        {
            // The stored separator is assigned through Text, so a value that is not in the item
            // list still appears in the box.
            this.comboBoxFieldSep.Text = this.config.EXPORTOPTIONS[0].CSV_FIELDSEPERATOR;
            this.comboBoxTextSep.Text = this.config.EXPORTOPTIONS[0].CSV_TEXTSEPERATOR;
            // Setting this index fires comboBoxSystem_SelectedIndexChanged. For index 0 or 4 that
            // replaces the separators loaded just above with fixed presets and changes the chapter
            // options. The lines below then restore the stored values, but the Enabled states set
            // by the handler stay as they are.
            this.comboBoxSystem.SelectedIndex = (int)this.config.EXPORTOPTIONS[0].CSV_COMPATIBILITY;

            // Kapitel für den Export auswählen
            this.checkedListBoxExportThemes.Items.Clear();
            // Every chapter starts out checked, so by default the whole glossary is exported.
            for (int i = 0; i < this.GlossarData.THEME.Count; i++)
                this.checkedListBoxExportThemes.Items.Add(this.GlossarData.THEME[i].NAME, true);

            // Changing Checked fires checkBoxExportChapterSort_CheckedChanged and therefore the
            // format handler, which at this point sees whatever format index is currently
            // selected.
            this.checkBoxExportChapterSort.Checked = this.config.EXPORTOPTIONS[0].CHAPTERSORT;
            // SelectedIndex throws ArgumentOutOfRangeException for stored values below -1 or
            // beyond the last item; -1 leaves nothing selected.
            this.comboBoxExportSortOrder.SelectedIndex = (int)this.config.EXPORTOPTIONS[0].SORTORDER;
            this.checkBoxExportSynAntonyms.Checked = this.config.EXPORTOPTIONS[0].SHOWSYNONYMS;
            this.checkBoxExportComments.Checked = this.config.EXPORTOPTIONS[0].SHOWCOMMENTS;
            this.checkBoxExportExchangeLanguages.Checked = this.config.EXPORTOPTIONS[0].EXCHANGELANGUAGES;
            // Worked case: with compatibility 1 stored, CHAPTERSORT false and CSV_CHAPTERFORMAT 0,
            // this line fires the format handler, which shows its message during loading and
            // switches the format to 1.
            this.comboBoxExportChapterFormat.SelectedIndex = (int)this.config.EXPORTOPTIONS[0].CSV_CHAPTERFORMAT;
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open; the settings are then left as they
        /// were.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Test, ob etwas eingegeben wurde
            if (this.comboBoxFieldSep.Text == "")
            {
                MessageBox.Show("Es muss ein Feldtrennzeichen eingegeben werden, da der Datensatz sonst unlesbar wird.",
                                "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Clearing the result set by the OK button stops the dialog from closing, so the
                // user can correct the entry.
                this.DialogResult = DialogResult.None;
            }
            else if (this.comboBoxFieldSep.Text == this.comboBoxTextSep.Text)
            {
                MessageBox.Show("Feld- und Texttrennzeichen müssen verschieden sein, da der Datensatz sonst unlesbar wird.",
                                "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.DialogResult = DialogResult.None;
            }
            else if (this.comboBoxTextSep.Text == "")
            {
                if (MessageBox.Show("Ohne Texttrennzeichen können die Daten in einem anderen Programm " +
                                    "möglicherweise nicht korrekt importiert werden. Sollen die Einstellungen trotzdem " +
                                    "beibehalten werden?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // This is only a warning: answering Yes keeps the empty text separator and the
                    // dialog closes.
                    this.DialogResult = DialogResult.None;
                }
            }
            // The OK button has already set DialogResult to OK before Click is raised, so None
            // here can only come from one of the checks above. The checks run in order: an empty
            // field separator is caught first, so an empty field and an empty text separator
            // trigger only the first message.
            if (this.DialogResult == DialogResult.None)
                return;

            // Test, ob Nach-Kapitel-sortieren deaktiviert wurde
            if (!this.checkBoxExportChapterSort.Enabled)
                this.checkBoxExportChapterSort.Checked = false;

            // Übernehmen der Einstellungen
            this.config.EXPORTOPTIONS[0].CHAPTERSORT = this.checkBoxExportChapterSort.Checked;
            // A SelectedIndex of -1, meaning nothing is selected, would be stored here as -1.
            this.config.EXPORTOPTIONS[0].SORTORDER = (short)this.comboBoxExportSortOrder.SelectedIndex;
            this.config.EXPORTOPTIONS[0].SHOWSYNONYMS = this.checkBoxExportSynAntonyms.Checked;
            this.config.EXPORTOPTIONS[0].SHOWCOMMENTS = this.checkBoxExportComments.Checked;
            this.config.EXPORTOPTIONS[0].EXCHANGELANGUAGES = this.checkBoxExportExchangeLanguages.Checked;
            this.config.EXPORTOPTIONS[0].CSV_CHAPTERFORMAT = (short)this.comboBoxExportChapterFormat.SelectedIndex;
            this.config.EXPORTOPTIONS[0].CSV_FIELDSEPERATOR = this.comboBoxFieldSep.Text;
            this.config.EXPORTOPTIONS[0].CSV_TEXTSEPERATOR = this.comboBoxTextSep.Text;
            this.config.EXPORTOPTIONS[0].CSV_COMPATIBILITY = (short)this.comboBoxSystem.SelectedIndex;

            // SelectedThemes stays null until OK is clicked, so GetSelectedThemes returns null if
            // the dialog was cancelled.
            this.SelectedThemes = new string[this.checkedListBoxExportThemes.CheckedItems.Count];
            // CheckedItems keeps list order. Names come from ToString, so chapters with the same
            // name produce repeated entries.
            for (int i = 0; i < this.checkedListBoxExportThemes.CheckedItems.Count; i++)
                this.SelectedThemes[i] = this.checkedListBoxExportThemes.CheckedItems[i].ToString();

            // Reached only after validation has passed.
            Module1.SaveUserSettings(this.config);
        }

        private void comboBoxSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 fixes the separators to {Tab} and the double quote. Index 4 fixes them to
            // ";" and the double quote and locks the chapter and sort options. Every other index
            // leaves the separators editable.
            if (this.comboBoxSystem.SelectedIndex == 0)
            {
                // For the field box, index 3 is the "{Tab}" item; for the text box, index 0 is the
                // double quote. Setting SelectedIndex works even though the boxes are disabled.
                this.comboBoxFieldSep.SelectedIndex = 3;
                this.comboBoxTextSep.SelectedIndex = 0;
                this.comboBoxFieldSep.Enabled = false;
                this.comboBoxTextSep.Enabled = false;
                this.comboBoxExportChapterFormat.Enabled = true;
                // Checking fires the format handler; since sorting is now on, format 0 no longer
                // triggers its message.
                this.checkBoxExportChapterSort.Checked = true;
                this.checkBoxExportChapterSort.Enabled = true;
                this.comboBoxExportSortOrder.Enabled = true;
                this.checkBoxExportExchangeLanguages.Enabled = true;
                this.checkBoxExportSynAntonyms.Text = "Synonyme/Antonyme exportieren";

                // Hides the across tooltip in case index 4 was selected before.
                this.toolTip.Hide(this.checkBoxExportSynAntonyms);
            }
            else if (this.comboBoxSystem.SelectedIndex == 4)
            {
                // Index 0 of each separator box is ";" and the double quote.
                this.comboBoxFieldSep.SelectedIndex = 0;
                this.comboBoxTextSep.SelectedIndex = 0;
                // The chapter format is set to 1 before chapter sorting is unchecked below.
                // Unchecking fires the format handler, and with format 0 still selected that
                // handler would show its message.
                this.comboBoxExportChapterFormat.SelectedIndex = 1;
                this.comboBoxExportSortOrder.SelectedIndex = 0;
                this.checkBoxExportExchangeLanguages.Checked = false;
                this.comboBoxFieldSep.Enabled = false;
                this.comboBoxTextSep.Enabled = false;
                this.comboBoxExportChapterFormat.Enabled = false;
                this.checkBoxExportChapterSort.Checked = false;
                this.checkBoxExportChapterSort.Enabled = false;
                this.comboBoxExportSortOrder.Enabled = false;
                this.checkBoxExportExchangeLanguages.Enabled = false;
                this.checkBoxExportSynAntonyms.Text = "Synonyme exportieren";

                // Antonyms are not exported in this mode, so the checkbox text and tooltip say so.
                this.toolTip.Show("Antonyme werden nicht exportiert, da diese von across nicht unterstützt werden.", this.checkBoxExportSynAntonyms);
            }
            else
            {
                // Leaving index 4 re-enables the controls it locked, but keeps the values it
                // forced, such as format 1, sort order 0 and unchecked language exchange.
                this.comboBoxFieldSep.Enabled = true;
                this.comboBoxTextSep.Enabled = true;
                this.comboBoxExportChapterFormat.Enabled = true;
                this.checkBoxExportChapterSort.Checked = true;
                this.checkBoxExportChapterSort.Enabled = true;
                this.comboBoxExportSortOrder.Enabled = true;
                this.checkBoxExportExchangeLanguages.Enabled = true;
                this.checkBoxExportSynAntonyms.Text = "Synonyme/Antonyme exportieren";

                this.toolTip.Hide(this.checkBoxExportSynAntonyms);
            }
        }

        /// <summary>
        /// Returns the names of the chapters that were checked at the last OK click, in list order,
        /// or null if OK was never clicked.
        /// </summary>
        public string[] GetSelectedThemes()
        {
            return this.SelectedThemes;
        }

        private void comboBoxExportChapterFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With "nicht exportieren" selected, sorting by chapter cannot be chosen.
            // buttonOK_Click also forces it to false while it is disabled.
            if (this.comboBoxExportChapterFormat.SelectedIndex == 2)
                this.checkBoxExportChapterSort.Enabled = false;
            else
                this.checkBoxExportChapterSort.Enabled = true;

            // A chapter heading only makes sense when entries are grouped by chapter, so format 0
            // requires chapter sorting.
            if (this.comboBoxExportChapterFormat.SelectedIndex == 0 && !this.checkBoxExportChapterSort.Checked)
            {
                MessageBox.Show("Die Einstellung 'Kapitelname als Überschrift' ist nur in Kombination mit der Einstellung" +
                                " 'Nach Kapiteln sortieren' möglich!",
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Changing the index fires this handler again, this time with index 1, so the
                // message appears only once.
                this.comboBoxExportChapterFormat.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Load runs before the form is visible, so the across tooltip is shown here, once the
        /// checkbox is on screen.
        /// </summary>
        private void FormCSVExportOptions_Shown(object sender, EventArgs e)
        {
            // The same tooltip call in comboBoxSystem_SelectedIndexChanged already ran during
            // Load, before the form was visible; this repeats it once the checkbox is on screen.
            if (this.comboBoxSystem.SelectedIndex == 4)
                this.toolTip.Show("Antonyme werden nicht exportiert, da diese von across nicht unterstützt werden.", this.checkBoxExportSynAntonyms);
        }

        /// <summary>
        /// The format handler ignores sender and e, so passing them through is harmless.
        /// </summary>
        private void checkBoxExportChapterSort_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking chapter sorting while format 0 is selected has to trigger the same check,
            // so this reuses the format handler.
            this.comboBoxExportChapterFormat_SelectedIndexChanged(sender, e);
        }
    }
}
