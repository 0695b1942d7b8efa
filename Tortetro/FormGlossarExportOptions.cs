/*
 * Shows a modal dialog for choosing glossary export settings and the chapters to export. A
 * constructor stores the glossary data and configuration, and for HTML exports it can hide the
 * picture and font-size controls. When the form loads, it lists the chapters in POSITION order and
 * fills the controls from configuration row 0. Clicking OK copies the controls back into that row,
 * records the checked chapter names and saves the settings before the dialog closes. The caller
 * reads the chosen chapters afterwards through GetSelectedThemes.
 */
namespace Tortetro {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class FormGlossarExportOptions : Form {
        private CheckBox checkBoxExportExchangeLanguages;
        private ComboBox comboBoxExportSortOrder;
        private Label label3;
        private CheckBox checkBoxExportSynAntonyms;
        private CheckBox checkBoxExportComments;
        private CheckBox checkBoxExportChapterSort;
        private CheckedListBox checkedListBoxExportThemes;
        private Label label1;
        private CheckBox checkBoxExportPictures;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private CONFIGURATION config;
        private GLR1 GlossarData;
        /// <summary>
        /// Filled only by buttonOk_Click with the checked chapter names.
        /// </summary>
        private string[] SelectedThemes;
        private ComboBox comboBoxFontSize;
        private Label labelFontSize;
        private Container components;
        
        /// <summary>
        /// The picture checkbox and font size controls apply only to HTML export and are hidden
        /// otherwise; their stored values are still loaded and saved.
        /// </summary>
        public FormGlossarExportOptions(GLR1 GlossarData, CONFIGURATION Configuration, bool isHtmlExport) {
            // The flag stays false if InitializeComponent or any assignment throws, so the finally
            // block disposes the half-built form before the exception propagates.
            bool initialized = false;
            try {
                this.InitializeComponent();
                this.GlossarData = GlossarData;
                this.config = Configuration;
                // These visibility changes must come after InitializeComponent, because the
                // controls do not exist before it runs.
                this.checkBoxExportPictures.Visible = isHtmlExport;
                this.comboBoxFontSize.Visible = isHtmlExport;
                this.labelFontSize.Visible = isHtmlExport;
                initialized = true;
            }
            finally {
                if (!initialized) {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// This overload does not touch visibility, so the picture and font-size controls stay
        /// visible.
        /// </summary>
        public FormGlossarExportOptions(GLR1 GlossarData, CONFIGURATION Configuration) {
            bool initialized = false;
            try {
                this.InitializeComponent();
                this.GlossarData = GlossarData;
                this.config = Configuration;
                initialized = true;
            }
            finally {
                if (!initialized) {
                    base.Dispose(true);
                }
            }
        }
        
        private void DisposeComponents() {
            // The null check skips disposal when no container was ever assigned.
            if (this.components != null) {
                this.components.Dispose();
            }
        }
        
        /// <summary>
        /// Builds and places all controls and connects Load and the OK click to their handlers. The
        /// item order in both combo boxes defines the stored SORTORDER and FONTSIZE values, from 0
        /// to 3. OK and Cancel close the dialog through their DialogResult, and AcceptButton and
        /// CancelButton bind them to Enter and Esc.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGlossarExportOptions));
            this.checkBoxExportExchangeLanguages = new System.Windows.Forms.CheckBox();
            this.comboBoxExportSortOrder = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxExportSynAntonyms = new System.Windows.Forms.CheckBox();
            this.checkBoxExportComments = new System.Windows.Forms.CheckBox();
            this.checkBoxExportChapterSort = new System.Windows.Forms.CheckBox();
            this.checkedListBoxExportThemes = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxExportPictures = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxExportExchangeLanguages
            // 
            this.checkBoxExportExchangeLanguages.AutoSize = true;
            this.checkBoxExportExchangeLanguages.Location = new System.Drawing.Point(11, 62);
            this.checkBoxExportExchangeLanguages.Name = "checkBoxExportExchangeLanguages";
            this.checkBoxExportExchangeLanguages.Size = new System.Drawing.Size(134, 17);
            this.checkBoxExportExchangeLanguages.TabIndex = 3;
            this.checkBoxExportExchangeLanguages.Text = "Sprachen vertauschen";
            this.checkBoxExportExchangeLanguages.UseVisualStyleBackColor = true;
            // 
            // comboBoxExportSortOrder
            // 
            this.comboBoxExportSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExportSortOrder.FormattingEnabled = true;
            this.comboBoxExportSortOrder.Items.AddRange(new object[] {
                "Sprache1 A-Z",
                "Sprache1 Z-A",
                "Sprache2 A-Z",
                "Sprache2 Z-A"});
            this.comboBoxExportSortOrder.Location = new System.Drawing.Point(90, 35);
            this.comboBoxExportSortOrder.Name = "comboBoxExportSortOrder";
            this.comboBoxExportSortOrder.Size = new System.Drawing.Size(139, 21);
            this.comboBoxExportSortOrder.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Sortieren nach";
            // 
            // checkBoxExportSynAntonyms
            // 
            this.checkBoxExportSynAntonyms.AutoSize = true;
            this.checkBoxExportSynAntonyms.Location = new System.Drawing.Point(11, 85);
            this.checkBoxExportSynAntonyms.Name = "checkBoxExportSynAntonyms";
            this.checkBoxExportSynAntonyms.Size = new System.Drawing.Size(182, 17);
            this.checkBoxExportSynAntonyms.TabIndex = 4;
            this.checkBoxExportSynAntonyms.Text = "Synonyme/Antonyme exportieren";
            this.checkBoxExportSynAntonyms.UseVisualStyleBackColor = true;
            // 
            // checkBoxExportComments
            // 
            this.checkBoxExportComments.AutoSize = true;
            this.checkBoxExportComments.Location = new System.Drawing.Point(11, 108);
            this.checkBoxExportComments.Name = "checkBoxExportComments";
            this.checkBoxExportComments.Size = new System.Drawing.Size(140, 17);
            this.checkBoxExportComments.TabIndex = 5;
            this.checkBoxExportComments.Text = "Kommentare exportieren";
            this.checkBoxExportComments.UseVisualStyleBackColor = true;
            // 
            // checkBoxExportChapterSort
            // 
            this.checkBoxExportChapterSort.AutoSize = true;
            this.checkBoxExportChapterSort.Location = new System.Drawing.Point(11, 12);
            this.checkBoxExportChapterSort.Name = "checkBoxExportChapterSort";
            this.checkBoxExportChapterSort.Size = new System.Drawing.Size(136, 17);
            this.checkBoxExportChapterSort.TabIndex = 1;
            this.checkBoxExportChapterSort.Text = "Nach Kapiteln sortieren";
            this.checkBoxExportChapterSort.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxExportThemes
            // 
            this.checkedListBoxExportThemes.FormattingEnabled = true;
            this.checkedListBoxExportThemes.Location = new System.Drawing.Point(250, 35);
            this.checkedListBoxExportThemes.Name = "checkedListBoxExportThemes";
            this.checkedListBoxExportThemes.Size = new System.Drawing.Size(223, 109);
            this.checkedListBoxExportThemes.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(247, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Folgende Kapitel werden exportiert:";
            // 
            // checkBoxExportPictures
            // 
            this.checkBoxExportPictures.AutoSize = true;
            this.checkBoxExportPictures.Location = new System.Drawing.Point(11, 131);
            this.checkBoxExportPictures.Name = "checkBoxExportPictures";
            this.checkBoxExportPictures.Size = new System.Drawing.Size(107, 17);
            this.checkBoxExportPictures.TabIndex = 6;
            this.checkBoxExportPictures.Text = "Bilder exportieren";
            this.checkBoxExportPictures.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(250, 160);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(102, 24);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Abbruch";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(371, 160);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(102, 24);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Exportieren";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontSize.FormattingEnabled = true;
            this.comboBoxFontSize.Items.AddRange(new object[] {
                "Groß",
                "Normal",
                "Klein",
                "Sehr klein"});
            this.comboBoxFontSize.Location = new System.Drawing.Point(90, 154);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(139, 21);
            this.comboBoxFontSize.TabIndex = 15;
            // 
            // labelFontSize
            // 
            this.labelFontSize.AutoSize = true;
            this.labelFontSize.Location = new System.Drawing.Point(8, 158);
            this.labelFontSize.Name = "labelFontSize";
            this.labelFontSize.Size = new System.Drawing.Size(67, 13);
            this.labelFontSize.TabIndex = 14;
            this.labelFontSize.Text = "Schriftgröße:";
            // 
            // FormGlossarExportOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(485, 196);
            this.Controls.Add(this.comboBoxFontSize);
            this.Controls.Add(this.labelFontSize);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkedListBoxExportThemes);
            this.Controls.Add(this.checkBoxExportExchangeLanguages);
            this.Controls.Add(this.comboBoxExportSortOrder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxExportSynAntonyms);
            this.Controls.Add(this.checkBoxExportPictures);
            this.Controls.Add(this.checkBoxExportComments);
            this.Controls.Add(this.checkBoxExportChapterSort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGlossarExportOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export - Einstellungen";
            this.Load += new System.EventHandler(this.FormGlossarExportOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Fills the chapter list ordered by POSITION, not by table order, using a repeated minimum
        /// search: each pass picks the smallest POSITION greater than the previous pass's. For
        /// positions 5, 2, 9 the passes yield 2, then 5, then 9. Chapters sharing a POSITION follow
        /// in table order. Every chapter starts checked.
        /// </summary>
        private void FormGlossarExportOptions_Load(object sender, EventArgs e) {
            // Clearing first keeps a repeated Load from adding every chapter twice.
            this.checkedListBoxExportThemes.Items.Clear();
            // With -1 in both variables, the first pass can take any chapter whose POSITION is
            // zero or more.
            int lastPosition = -1;
            int lastIndex = -1;
            // Each outer pass adds exactly one chapter, so the list ends with as many entries as
            // THEME has rows, and with none if THEME is empty.
            for (int j = 0; (j < this.GlossarData.THEME.Count); j++) {
                // -1 means no candidate has been found yet in this pass.
                int minPosition = -1;
                int minIndex = -1;
                // The strict less-than keeps the lowest index among equal positions. For POSITION
                // 3 at index 0 and index 1, pass one picks index 0, and pass two then accepts
                // index 1 because it lies after lastIndex.
                for (int k = 0; (k < this.GlossarData.THEME.Count); k++) {
                    // A chapter sharing lastPosition counts only behind the last one picked.
                    if ((this.GlossarData.THEME[k].POSITION > lastPosition || (this.GlossarData.THEME[k].POSITION == lastPosition && k > lastIndex)) && (((minPosition == -1) || (this.GlossarData.THEME[k].POSITION < minPosition)))) {
                        minPosition = this.GlossarData.THEME[k].POSITION;
                        minIndex = k;
                    }
                }
                // Storing both the position and the index lets the next pass move past exactly
                // this chapter.
                lastIndex = minIndex;
                lastPosition = this.GlossarData.THEME[minIndex].POSITION;
                this.checkedListBoxExportThemes.Items.Add(this.GlossarData.THEME[minIndex].NAME, true);
            }
            // Assumes the configuration already holds at least one EXPORTOPTIONS row; only row 0
            // is read and written.
            this.checkBoxExportChapterSort.Checked = this.config.EXPORTOPTIONS[0].CHAPTERSORT;
            // The stored SORTORDER must lie between -1 and 3 to match the four sort entries,
            // otherwise setting SelectedIndex throws.
            this.comboBoxExportSortOrder.SelectedIndex = this.config.EXPORTOPTIONS[0].SORTORDER;
            this.checkBoxExportSynAntonyms.Checked = this.config.EXPORTOPTIONS[0].SHOWSYNONYMS;
            this.checkBoxExportComments.Checked = this.config.EXPORTOPTIONS[0].SHOWCOMMENTS;
            this.checkBoxExportExchangeLanguages.Checked = this.config.EXPORTOPTIONS[0].EXCHANGELANGUAGES;
            this.checkBoxExportPictures.Checked = this.config.EXPORTOPTIONS[0].SHOWPICS;
            // An unset FONTSIZE defaults to 1 ("Normal") and is written back into the
            // configuration before any export.
            if (this.config.EXPORTOPTIONS[0].IsNull("FONTSIZE")) {
                this.config.EXPORTOPTIONS[0].FONTSIZE = 1;
            }
            // FONTSIZE must lie between 0 and 3 to match the four size entries.
            this.comboBoxFontSize.SelectedIndex = this.config.EXPORTOPTIONS[0].FONTSIZE;
        }
        
        /// <summary>
        /// Writes every control back to row 0, including the picture and font-size values when
        /// those controls are hidden.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e) {
            this.config.EXPORTOPTIONS[0].CHAPTERSORT = this.checkBoxExportChapterSort.Checked;
            // Index -1 (nothing selected) would be stored as -1 as well.
            this.config.EXPORTOPTIONS[0].SORTORDER = ((short)(this.comboBoxExportSortOrder.SelectedIndex));
            this.config.EXPORTOPTIONS[0].SHOWSYNONYMS = this.checkBoxExportSynAntonyms.Checked;
            this.config.EXPORTOPTIONS[0].SHOWCOMMENTS = this.checkBoxExportComments.Checked;
            this.config.EXPORTOPTIONS[0].EXCHANGELANGUAGES = this.checkBoxExportExchangeLanguages.Checked;
            this.config.EXPORTOPTIONS[0].SHOWPICS = this.checkBoxExportPictures.Checked;
            this.config.EXPORTOPTIONS[0].FONTSIZE = ((short)(this.comboBoxFontSize.SelectedIndex));
            // Chapters are returned by display name, in list order, which is the POSITION order
            // built on load; an empty array means nothing was checked.
            this.SelectedThemes = new string[this.checkedListBoxExportThemes.CheckedItems.Count];
            // CheckedItems follows the list order, so checked names keep their POSITION order.
            for (int i = 0; (i < this.checkedListBoxExportThemes.CheckedItems.Count); i++) {
                this.SelectedThemes[i] = this.checkedListBoxExportThemes.CheckedItems[i].ToString();
            }
            // Runs before the dialog closes with OK, so the settings are saved even if the caller
            // then abandons the export.
            Module1.SaveUserSettings(this.config);
        }
        
        /// <summary>
        /// Null until OK has been clicked; after Cancel it keeps whatever an earlier OK left.
        /// </summary>
        public string[] GetSelectedThemes() {
            // Returns the field's array itself, so changes the caller makes to it also change what
            // later calls return.
            return this.SelectedThemes;
        }
        
        /// <summary>
        /// The finally block makes sure base.Dispose still runs if disposing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
