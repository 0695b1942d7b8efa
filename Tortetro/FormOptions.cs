/*
 * Runs a modal settings dialog that edits a CONFIGURATION dataset which the caller passes in and
 * which the dialog changes in place. FormOptions_Load copies the first row of each settings table
 * into the controls. It also copies the enabled symbol and autocorrection rows into a separate
 * working dataset, userconfig, which the grids edit. buttonOk_Click writes the controls back and
 * merges the working rows into config, keeping deleted entries as disabled rows. It then rebuilds
 * the online search table, re-registers the global search hotkey on the main window and saves.
 * Cancel, or any close without OK, calls RejectChanges on config, which restores the baseline
 * accepted at the start of Load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Tortetro
{
    public class FormOptions : Form
    {
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Working copy of the symbol and autocorrection tables. It is created in FormOptions_Load,
        /// edited through the two grids, read and then disposed by buttonOk_Click.
        /// </summary>
        private CONFIGURATION userconfig;
        /// <summary>
        /// These three binding sources point at the CONFIGURATION instance the designer creates.
        /// Load rebinds all three grids directly to tables, so these sources only serve the
        /// designer-time layout.
        /// </summary>
        private System.Windows.Forms.BindingSource sYMBOLSBindingSource;
        private System.Windows.Forms.BindingSource aUTOCORRECTIONLISTBindingSource;
        private System.Windows.Forms.BindingSource sEARCHBindingSource;
        private System.Windows.Forms.TabPage tabPageAutoCorrection;
        private System.Windows.Forms.Button buttonAutoCorrectionDeleteRow;
        private System.Windows.Forms.Button buttonAutoCorrectionAddRow;
        private System.Windows.Forms.DataGridView dataGridViewAutoCorrection;
        private System.Windows.Forms.CheckBox checkBoxAutoCorrection;
        private System.Windows.Forms.TabPage tabPageSymbols;
        private System.Windows.Forms.Button buttonSymbolDeleteRow;
        private System.Windows.Forms.Button buttonSymbolAddRow;
        private System.Windows.Forms.DataGridView dataGridViewSymbols;
        public System.Windows.Forms.TabPage tabPageEdit;
        public System.Windows.Forms.TabPage tabPageTrainer;
        private System.Windows.Forms.ComboBox comboBoxTrainerQuerryDirection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownTrainerQuerryPasses;
        private System.Windows.Forms.CheckBox checkBoxTrainerQuerryMistakes;
        private System.Windows.Forms.CheckBox checkBoxTrainerCasesensitiv;
        public System.Windows.Forms.TabPage tabPageViewer;
        private System.Windows.Forms.CheckBox checkBoxViewerExchangeLanguages;
        private System.Windows.Forms.ComboBox comboBoxViewerSortOrder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxViewerShowSynonyms;
        private System.Windows.Forms.CheckBox checkBoxViewerShowComments;
        private System.Windows.Forms.CheckBox checkBoxViewerChapterSort;
        public System.Windows.Forms.TabPage tabPageSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridViewHotkey;
        private System.Windows.Forms.CheckBox checkBoxHotkeyActive;
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.CheckBox checkBoxAutoCorrectionDeleteStupidSpaces;
        private System.Windows.Forms.CheckBox checkBoxViewerShowPics;
        public System.Windows.Forms.TabPage tabPageBackup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxBackupTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonBackupPath;
        private System.Windows.Forms.TextBox textBoxBackupPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxBackupMaxBackups;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogBackup;
        private System.Windows.Forms.Button buttonKonfigurationsassistent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxAutoSaveTime;
        private System.Windows.Forms.CheckBox checkBoxAutoSave;
        /// <summary>
        /// InitializeComponent first fills this with a new dataset, and the constructor then
        /// replaces it with the caller's object. Every handler reads and writes that shared object,
        /// so changes are visible to the caller even before saving.
        /// </summary>
        CONFIGURATION config;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        /// <summary>
        /// The strings chosen in this column are stored in HOTKEY_LETTER and later turned into a
        /// key code by the Keys type converter in buttonOk_Click, so every item must be a name that
        /// converter accepts.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn hotkeyLetterColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn autocorrectionLanguageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dISABLEDDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sHORTCUTSHIFTDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sHORTCUTALTDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn symbolLetterColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn symbolLanguageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dISABLEDDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listViewOnlinesuche;
        private System.Windows.Forms.ColumnHeader columnHeaderSearchLanguage1;
        private System.Windows.Forms.ColumnHeader columnHeaderSearchLanguage2;
        private System.Windows.Forms.ColumnHeader columnHeaderSearchUrl;
        private System.Windows.Forms.Button buttonSearchEdit;
        private System.Windows.Forms.Button buttonSearchAdd;
        private System.Windows.Forms.Button buttonSearchDelete;
        private System.Windows.Forms.CheckBox checkBoxEditDisableWarnings;
        /// <summary>
        /// The binding sources are created with this container, so disposing it in Dispose also
        /// disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer code assigns a fresh CONFIGURATION to config. The passed-in configuration
        /// must be assigned after InitializeComponent, or it would be overwritten. If construction
        /// fails, the form is disposed before the exception is rethrown.
        /// </summary>
        public FormOptions(CONFIGURATION config)
        {
            try
            {
                InitializeComponent();
                this.ForceMinimize = false;
                // FormOptions_FormClosed treats every result other than OK as a cancel. Starting
                // at None means changes are rejected unless buttonOk_Click set OK before closing.
                this.DialogResult = DialogResult.None;
                this.config = config;
            }
            catch (Exception)
            {
                this.Dispose();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent failed before creating the container,
            // which the constructor's catch path can reach.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the seven tab pages, both command buttons and the three grids, and subscribes
        /// every handler in this class. Both add-row buttons share buttonAddRow_Click, and both
        /// editable grids share dataGridView_Sorted. Each BeginInit or SuspendLayout call is paired
        /// with an EndInit or ResumeLayout at the end, so controls and the dataset finish
        /// initialising only after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
            this.sEARCHBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.config = new CONFIGURATION();
            this.sYMBOLSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.aUTOCORRECTIONLISTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabPageAutoCorrection = new System.Windows.Forms.TabPage();
            this.checkBoxAutoCorrectionDeleteStupidSpaces = new System.Windows.Forms.CheckBox();
            this.buttonAutoCorrectionDeleteRow = new System.Windows.Forms.Button();
            this.buttonAutoCorrectionAddRow = new System.Windows.Forms.Button();
            this.dataGridViewAutoCorrection = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autocorrectionLanguageColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dISABLEDDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkBoxAutoCorrection = new System.Windows.Forms.CheckBox();
            this.tabPageSymbols = new System.Windows.Forms.TabPage();
            this.buttonSymbolDeleteRow = new System.Windows.Forms.Button();
            this.buttonSymbolAddRow = new System.Windows.Forms.Button();
            this.dataGridViewSymbols = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sHORTCUTSHIFTDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sHORTCUTALTDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.symbolLetterColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.symbolLanguageColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dISABLEDDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPageEdit = new System.Windows.Forms.TabPage();
            this.checkBoxEditDisableWarnings = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxAutoSaveTime = new System.Windows.Forms.ComboBox();
            this.checkBoxAutoSave = new System.Windows.Forms.CheckBox();
            this.tabPageTrainer = new System.Windows.Forms.TabPage();
            this.comboBoxTrainerQuerryDirection = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownTrainerQuerryPasses = new System.Windows.Forms.NumericUpDown();
            this.checkBoxTrainerQuerryMistakes = new System.Windows.Forms.CheckBox();
            this.checkBoxTrainerCasesensitiv = new System.Windows.Forms.CheckBox();
            this.tabPageViewer = new System.Windows.Forms.TabPage();
            this.checkBoxViewerExchangeLanguages = new System.Windows.Forms.CheckBox();
            this.comboBoxViewerSortOrder = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxViewerShowSynonyms = new System.Windows.Forms.CheckBox();
            this.checkBoxViewerShowPics = new System.Windows.Forms.CheckBox();
            this.checkBoxViewerShowComments = new System.Windows.Forms.CheckBox();
            this.checkBoxViewerChapterSort = new System.Windows.Forms.CheckBox();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSearchDelete = new System.Windows.Forms.Button();
            this.buttonSearchEdit = new System.Windows.Forms.Button();
            this.buttonSearchAdd = new System.Windows.Forms.Button();
            this.listViewOnlinesuche = new System.Windows.Forms.ListView();
            this.columnHeaderSearchLanguage1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSearchLanguage2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSearchUrl = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewHotkey = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.hotkeyLetterColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.checkBoxHotkeyActive = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageBackup = new System.Windows.Forms.TabPage();
            this.comboBoxBackupMaxBackups = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonBackupPath = new System.Windows.Forms.Button();
            this.textBoxBackupPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxBackupTime = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.folderBrowserDialogBackup = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonKonfigurationsassistent = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sEARCHBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sYMBOLSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aUTOCORRECTIONLISTBindingSource)).BeginInit();
            this.tabPageAutoCorrection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAutoCorrection)).BeginInit();
            this.tabPageSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSymbols)).BeginInit();
            this.tabPageEdit.SuspendLayout();
            this.tabPageTrainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrainerQuerryPasses)).BeginInit();
            this.tabPageViewer.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHotkey)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageBackup.SuspendLayout();
            this.SuspendLayout();
            // 
            // sEARCHBindingSource
            // 
            this.sEARCHBindingSource.DataMember = "SEARCH";
            this.sEARCHBindingSource.DataSource = this.config;
            // 
            // config
            // 
            this.config.DataSetName = "CONFIGURATION";
            this.config.Locale = new System.Globalization.CultureInfo("");
            this.config.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sYMBOLSBindingSource
            // 
            this.sYMBOLSBindingSource.DataMember = "SYMBOLS";
            this.sYMBOLSBindingSource.DataSource = this.config;
            // 
            // aUTOCORRECTIONLISTBindingSource
            // 
            this.aUTOCORRECTIONLISTBindingSource.DataMember = "AUTOCORRECTIONLIST";
            this.aUTOCORRECTIONLISTBindingSource.DataSource = this.config;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(346, 321);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(72, 24);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(261, 321);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(79, 24);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbruch";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tabPageAutoCorrection
            // 
            this.tabPageAutoCorrection.Controls.Add(this.checkBoxAutoCorrectionDeleteStupidSpaces);
            this.tabPageAutoCorrection.Controls.Add(this.buttonAutoCorrectionDeleteRow);
            this.tabPageAutoCorrection.Controls.Add(this.buttonAutoCorrectionAddRow);
            this.tabPageAutoCorrection.Controls.Add(this.dataGridViewAutoCorrection);
            this.tabPageAutoCorrection.Controls.Add(this.checkBoxAutoCorrection);
            this.tabPageAutoCorrection.Location = new System.Drawing.Point(4, 22);
            this.tabPageAutoCorrection.Name = "tabPageAutoCorrection";
            this.tabPageAutoCorrection.Size = new System.Drawing.Size(414, 289);
            this.tabPageAutoCorrection.TabIndex = 7;
            this.tabPageAutoCorrection.Text = "Autokorrektur";
            this.tabPageAutoCorrection.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoCorrectionDeleteStupidSpaces
            // 
            this.checkBoxAutoCorrectionDeleteStupidSpaces.AutoSize = true;
            this.checkBoxAutoCorrectionDeleteStupidSpaces.Location = new System.Drawing.Point(8, 6);
            this.checkBoxAutoCorrectionDeleteStupidSpaces.Name = "checkBoxAutoCorrectionDeleteStupidSpaces";
            this.checkBoxAutoCorrectionDeleteStupidSpaces.Size = new System.Drawing.Size(178, 17);
            this.checkBoxAutoCorrectionDeleteStupidSpaces.TabIndex = 0;
            this.checkBoxAutoCorrectionDeleteStupidSpaces.Text = "Unnötige Leerzeichen entfernen";
            this.checkBoxAutoCorrectionDeleteStupidSpaces.UseVisualStyleBackColor = true;
            // 
            // buttonAutoCorrectionDeleteRow
            // 
            this.buttonAutoCorrectionDeleteRow.Enabled = false;
            this.buttonAutoCorrectionDeleteRow.Location = new System.Drawing.Point(299, 256);
            this.buttonAutoCorrectionDeleteRow.Name = "buttonAutoCorrectionDeleteRow";
            this.buttonAutoCorrectionDeleteRow.Size = new System.Drawing.Size(105, 23);
            this.buttonAutoCorrectionDeleteRow.TabIndex = 3;
            this.buttonAutoCorrectionDeleteRow.Text = "Eintrag entfernen";
            this.buttonAutoCorrectionDeleteRow.UseVisualStyleBackColor = true;
            this.buttonAutoCorrectionDeleteRow.Click += new System.EventHandler(this.buttonAutoCorrectionDeleteRow_Click);
            // 
            // buttonAutoCorrectionAddRow
            // 
            this.buttonAutoCorrectionAddRow.Location = new System.Drawing.Point(188, 256);
            this.buttonAutoCorrectionAddRow.Name = "buttonAutoCorrectionAddRow";
            this.buttonAutoCorrectionAddRow.Size = new System.Drawing.Size(105, 23);
            this.buttonAutoCorrectionAddRow.TabIndex = 4;
            this.buttonAutoCorrectionAddRow.Text = "Eintrag hinzufügen";
            this.buttonAutoCorrectionAddRow.UseVisualStyleBackColor = true;
            this.buttonAutoCorrectionAddRow.Click += new System.EventHandler(this.buttonAddRow_Click);
            // 
            // dataGridViewAutoCorrection
            // 
            this.dataGridViewAutoCorrection.AllowUserToAddRows = false;
            this.dataGridViewAutoCorrection.AllowUserToResizeColumns = false;
            this.dataGridViewAutoCorrection.AllowUserToResizeRows = false;
            this.dataGridViewAutoCorrection.AutoGenerateColumns = false;
            this.dataGridViewAutoCorrection.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewAutoCorrection.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewAutoCorrection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewAutoCorrection.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewAutoCorrection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAutoCorrection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.autocorrectionLanguageColumn,
            this.dISABLEDDataGridViewCheckBoxColumn});
            this.dataGridViewAutoCorrection.DataSource = this.aUTOCORRECTIONLISTBindingSource;
            this.dataGridViewAutoCorrection.Location = new System.Drawing.Point(3, 52);
            this.dataGridViewAutoCorrection.Name = "dataGridViewAutoCorrection";
            this.dataGridViewAutoCorrection.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewAutoCorrection.RowHeadersVisible = false;
            this.dataGridViewAutoCorrection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewAutoCorrection.Size = new System.Drawing.Size(408, 198);
            this.dataGridViewAutoCorrection.TabIndex = 2;
            this.dataGridViewAutoCorrection.CellErrorTextChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAutoCorrection_CellErrorTextChanged);
            this.dataGridViewAutoCorrection.SelectionChanged += new System.EventHandler(this.dataGridViewAutoCorrection_SelectionChanged);
            this.dataGridViewAutoCorrection.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ORIGINAL";
            this.dataGridViewTextBoxColumn2.FillWeight = 70.20896F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Eingabe";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "CORRECTED";
            this.dataGridViewTextBoxColumn3.FillWeight = 61.03094F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Korrigiert";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // autocorrectionLanguageColumn
            // 
            this.autocorrectionLanguageColumn.DataPropertyName = "LANGUAGE";
            this.autocorrectionLanguageColumn.FillWeight = 109.222F;
            this.autocorrectionLanguageColumn.HeaderText = "Sprachzuordnung";
            this.autocorrectionLanguageColumn.Name = "autocorrectionLanguageColumn";
            this.autocorrectionLanguageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.autocorrectionLanguageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dISABLEDDataGridViewCheckBoxColumn
            // 
            this.dISABLEDDataGridViewCheckBoxColumn.DataPropertyName = "DISABLED";
            this.dISABLEDDataGridViewCheckBoxColumn.HeaderText = "DISABLED";
            this.dISABLEDDataGridViewCheckBoxColumn.Name = "dISABLEDDataGridViewCheckBoxColumn";
            this.dISABLEDDataGridViewCheckBoxColumn.Visible = false;
            // 
            // checkBoxAutoCorrection
            // 
            this.checkBoxAutoCorrection.AutoSize = true;
            this.checkBoxAutoCorrection.Location = new System.Drawing.Point(8, 29);
            this.checkBoxAutoCorrection.Name = "checkBoxAutoCorrection";
            this.checkBoxAutoCorrection.Size = new System.Drawing.Size(130, 17);
            this.checkBoxAutoCorrection.TabIndex = 1;
            this.checkBoxAutoCorrection.Text = "Autokorrektur aktiviert";
            this.checkBoxAutoCorrection.UseVisualStyleBackColor = true;
            this.checkBoxAutoCorrection.CheckedChanged += new System.EventHandler(this.checkBoxAutoCorrection_CheckedChanged);
            // 
            // tabPageSymbols
            // 
            this.tabPageSymbols.Controls.Add(this.buttonSymbolDeleteRow);
            this.tabPageSymbols.Controls.Add(this.buttonSymbolAddRow);
            this.tabPageSymbols.Controls.Add(this.dataGridViewSymbols);
            this.tabPageSymbols.Location = new System.Drawing.Point(4, 22);
            this.tabPageSymbols.Name = "tabPageSymbols";
            this.tabPageSymbols.Size = new System.Drawing.Size(414, 289);
            this.tabPageSymbols.TabIndex = 6;
            this.tabPageSymbols.Text = "Sonderzeichen";
            this.tabPageSymbols.UseVisualStyleBackColor = true;
            // 
            // buttonSymbolDeleteRow
            // 
            this.buttonSymbolDeleteRow.Enabled = false;
            this.buttonSymbolDeleteRow.Location = new System.Drawing.Point(299, 256);
            this.buttonSymbolDeleteRow.Name = "buttonSymbolDeleteRow";
            this.buttonSymbolDeleteRow.Size = new System.Drawing.Size(105, 23);
            this.buttonSymbolDeleteRow.TabIndex = 1;
            this.buttonSymbolDeleteRow.Text = "Eintrag entfernen";
            this.buttonSymbolDeleteRow.UseVisualStyleBackColor = true;
            this.buttonSymbolDeleteRow.Click += new System.EventHandler(this.buttonSymbolDeleteRow_Click);
            // 
            // buttonSymbolAddRow
            // 
            this.buttonSymbolAddRow.Location = new System.Drawing.Point(188, 256);
            this.buttonSymbolAddRow.Name = "buttonSymbolAddRow";
            this.buttonSymbolAddRow.Size = new System.Drawing.Size(105, 23);
            this.buttonSymbolAddRow.TabIndex = 2;
            this.buttonSymbolAddRow.Text = "Eintrag hinzufügen";
            this.buttonSymbolAddRow.UseVisualStyleBackColor = true;
            this.buttonSymbolAddRow.Click += new System.EventHandler(this.buttonAddRow_Click);
            // 
            // dataGridViewSymbols
            // 
            this.dataGridViewSymbols.AllowUserToAddRows = false;
            this.dataGridViewSymbols.AllowUserToResizeColumns = false;
            this.dataGridViewSymbols.AllowUserToResizeRows = false;
            this.dataGridViewSymbols.AutoGenerateColumns = false;
            this.dataGridViewSymbols.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSymbols.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewSymbols.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSymbols.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewSymbols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSymbols.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.sHORTCUTSHIFTDataGridViewCheckBoxColumn,
            this.sHORTCUTALTDataGridViewCheckBoxColumn,
            this.symbolLetterColumn,
            this.symbolLanguageColumn,
            this.dISABLEDDataGridViewCheckBoxColumn1});
            this.dataGridViewSymbols.DataSource = this.sYMBOLSBindingSource;
            this.dataGridViewSymbols.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewSymbols.Name = "dataGridViewSymbols";
            this.dataGridViewSymbols.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewSymbols.RowHeadersVisible = false;
            this.dataGridViewSymbols.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSymbols.Size = new System.Drawing.Size(408, 247);
            this.dataGridViewSymbols.TabIndex = 0;
            this.dataGridViewSymbols.CellErrorTextChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSymbols_CellErrorTextChanged);
            this.dataGridViewSymbols.SelectionChanged += new System.EventHandler(this.dataGridViewSymbols_SelectionChanged);
            this.dataGridViewSymbols.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "SYMBOL";
            this.dataGridViewTextBoxColumn5.FillWeight = 75.29745F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Symbol";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // sHORTCUTSHIFTDataGridViewCheckBoxColumn
            // 
            this.sHORTCUTSHIFTDataGridViewCheckBoxColumn.DataPropertyName = "SHORTCUT_SHIFT";
            this.sHORTCUTSHIFTDataGridViewCheckBoxColumn.FillWeight = 73.88563F;
            this.sHORTCUTSHIFTDataGridViewCheckBoxColumn.HeaderText = "Shift";
            this.sHORTCUTSHIFTDataGridViewCheckBoxColumn.Name = "sHORTCUTSHIFTDataGridViewCheckBoxColumn";
            // 
            // sHORTCUTALTDataGridViewCheckBoxColumn
            // 
            this.sHORTCUTALTDataGridViewCheckBoxColumn.DataPropertyName = "SHORTCUT_ALT";
            this.sHORTCUTALTDataGridViewCheckBoxColumn.FillWeight = 73.88563F;
            this.sHORTCUTALTDataGridViewCheckBoxColumn.HeaderText = "Alt";
            this.sHORTCUTALTDataGridViewCheckBoxColumn.Name = "sHORTCUTALTDataGridViewCheckBoxColumn";
            // 
            // symbolLetterColumn
            // 
            this.symbolLetterColumn.DataPropertyName = "SHORTCUT_LETTER";
            this.symbolLetterColumn.FillWeight = 73.88563F;
            this.symbolLetterColumn.HeaderText = "Taste";
            this.symbolLetterColumn.Items.AddRange(new object[] {
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
            "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.symbolLetterColumn.Name = "symbolLetterColumn";
            this.symbolLetterColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.symbolLetterColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // symbolLanguageColumn
            // 
            this.symbolLanguageColumn.DataPropertyName = "LANGUAGE";
            this.symbolLanguageColumn.FillWeight = 203.0457F;
            this.symbolLanguageColumn.HeaderText = "Sprachzuordnung";
            this.symbolLanguageColumn.Name = "symbolLanguageColumn";
            this.symbolLanguageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.symbolLanguageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dISABLEDDataGridViewCheckBoxColumn1
            // 
            this.dISABLEDDataGridViewCheckBoxColumn1.DataPropertyName = "DISABLED";
            this.dISABLEDDataGridViewCheckBoxColumn1.HeaderText = "DISABLED";
            this.dISABLEDDataGridViewCheckBoxColumn1.Name = "dISABLEDDataGridViewCheckBoxColumn1";
            this.dISABLEDDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // tabPageEdit
            // 
            this.tabPageEdit.Controls.Add(this.checkBoxEditDisableWarnings);
            this.tabPageEdit.Controls.Add(this.label8);
            this.tabPageEdit.Controls.Add(this.comboBoxAutoSaveTime);
            this.tabPageEdit.Controls.Add(this.checkBoxAutoSave);
            this.tabPageEdit.Location = new System.Drawing.Point(4, 22);
            this.tabPageEdit.Name = "tabPageEdit";
            this.tabPageEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEdit.Size = new System.Drawing.Size(414, 289);
            this.tabPageEdit.TabIndex = 5;
            this.tabPageEdit.Text = "Editor";
            this.tabPageEdit.UseVisualStyleBackColor = true;
            // 
            // checkBoxEditDisableWarnings
            // 
            this.checkBoxEditDisableWarnings.AutoSize = true;
            this.checkBoxEditDisableWarnings.Location = new System.Drawing.Point(18, 43);
            this.checkBoxEditDisableWarnings.Name = "checkBoxEditDisableWarnings";
            this.checkBoxEditDisableWarnings.Size = new System.Drawing.Size(326, 17);
            this.checkBoxEditDisableWarnings.TabIndex = 3;
            this.checkBoxEditDisableWarnings.Text = "Warnhinweise bzgl. nicht übernommener Eingaben deaktivieren";
            this.checkBoxEditDisableWarnings.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(167, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "min";
            // 
            // comboBoxAutoSaveTime
            // 
            this.comboBoxAutoSaveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAutoSaveTime.FormattingEnabled = true;
            this.comboBoxAutoSaveTime.Items.AddRange(new object[] {
            "3",
            "5",
            "10",
            "15",
            "30",
            "60"});
            this.comboBoxAutoSaveTime.Location = new System.Drawing.Point(105, 16);
            this.comboBoxAutoSaveTime.Name = "comboBoxAutoSaveTime";
            this.comboBoxAutoSaveTime.Size = new System.Drawing.Size(56, 21);
            this.comboBoxAutoSaveTime.TabIndex = 1;
            // 
            // checkBoxAutoSave
            // 
            this.checkBoxAutoSave.AutoSize = true;
            this.checkBoxAutoSave.Location = new System.Drawing.Point(18, 18);
            this.checkBoxAutoSave.Name = "checkBoxAutoSave";
            this.checkBoxAutoSave.Size = new System.Drawing.Size(93, 17);
            this.checkBoxAutoSave.TabIndex = 0;
            this.checkBoxAutoSave.Text = "Autosave alle ";
            this.checkBoxAutoSave.UseVisualStyleBackColor = true;
            // 
            // tabPageTrainer
            // 
            this.tabPageTrainer.Controls.Add(this.comboBoxTrainerQuerryDirection);
            this.tabPageTrainer.Controls.Add(this.label2);
            this.tabPageTrainer.Controls.Add(this.label1);
            this.tabPageTrainer.Controls.Add(this.numericUpDownTrainerQuerryPasses);
            this.tabPageTrainer.Controls.Add(this.checkBoxTrainerQuerryMistakes);
            this.tabPageTrainer.Controls.Add(this.checkBoxTrainerCasesensitiv);
            this.tabPageTrainer.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrainer.Name = "tabPageTrainer";
            this.tabPageTrainer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrainer.Size = new System.Drawing.Size(414, 289);
            this.tabPageTrainer.TabIndex = 3;
            this.tabPageTrainer.Text = "Vokabeltrainer";
            this.tabPageTrainer.UseVisualStyleBackColor = true;
            // 
            // comboBoxTrainerQuerryDirection
            // 
            this.comboBoxTrainerQuerryDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrainerQuerryDirection.FormattingEnabled = true;
            this.comboBoxTrainerQuerryDirection.Items.AddRange(new object[] {
            "Sprache1 -> Sprache2",
            "Sprache2 -> Sprache1",
            "Gemischt"});
            this.comboBoxTrainerQuerryDirection.Location = new System.Drawing.Point(106, 38);
            this.comboBoxTrainerQuerryDirection.Name = "comboBoxTrainerQuerryDirection";
            this.comboBoxTrainerQuerryDirection.Size = new System.Drawing.Size(134, 21);
            this.comboBoxTrainerQuerryDirection.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Abfragerichtung:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Abfragedurchgänge";
            // 
            // numericUpDownTrainerQuerryPasses
            // 
            this.numericUpDownTrainerQuerryPasses.Location = new System.Drawing.Point(18, 62);
            this.numericUpDownTrainerQuerryPasses.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownTrainerQuerryPasses.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTrainerQuerryPasses.Name = "numericUpDownTrainerQuerryPasses";
            this.numericUpDownTrainerQuerryPasses.Size = new System.Drawing.Size(32, 20);
            this.numericUpDownTrainerQuerryPasses.TabIndex = 2;
            this.numericUpDownTrainerQuerryPasses.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxTrainerQuerryMistakes
            // 
            this.checkBoxTrainerQuerryMistakes.AutoSize = true;
            this.checkBoxTrainerQuerryMistakes.Location = new System.Drawing.Point(18, 88);
            this.checkBoxTrainerQuerryMistakes.Name = "checkBoxTrainerQuerryMistakes";
            this.checkBoxTrainerQuerryMistakes.Size = new System.Drawing.Size(133, 17);
            this.checkBoxTrainerQuerryMistakes.TabIndex = 4;
            this.checkBoxTrainerQuerryMistakes.Text = "Fehler erneut abfragen";
            this.checkBoxTrainerQuerryMistakes.UseVisualStyleBackColor = true;
            // 
            // checkBoxTrainerCasesensitiv
            // 
            this.checkBoxTrainerCasesensitiv.AutoSize = true;
            this.checkBoxTrainerCasesensitiv.Location = new System.Drawing.Point(18, 18);
            this.checkBoxTrainerCasesensitiv.Name = "checkBoxTrainerCasesensitiv";
            this.checkBoxTrainerCasesensitiv.Size = new System.Drawing.Size(180, 17);
            this.checkBoxTrainerCasesensitiv.TabIndex = 0;
            this.checkBoxTrainerCasesensitiv.Text = "Groß-/Kleinschreibung beachten";
            this.checkBoxTrainerCasesensitiv.UseVisualStyleBackColor = true;
            // 
            // tabPageViewer
            // 
            this.tabPageViewer.Controls.Add(this.checkBoxViewerExchangeLanguages);
            this.tabPageViewer.Controls.Add(this.comboBoxViewerSortOrder);
            this.tabPageViewer.Controls.Add(this.label3);
            this.tabPageViewer.Controls.Add(this.checkBoxViewerShowSynonyms);
            this.tabPageViewer.Controls.Add(this.checkBoxViewerShowPics);
            this.tabPageViewer.Controls.Add(this.checkBoxViewerShowComments);
            this.tabPageViewer.Controls.Add(this.checkBoxViewerChapterSort);
            this.tabPageViewer.Location = new System.Drawing.Point(4, 22);
            this.tabPageViewer.Name = "tabPageViewer";
            this.tabPageViewer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageViewer.Size = new System.Drawing.Size(414, 289);
            this.tabPageViewer.TabIndex = 2;
            this.tabPageViewer.Text = "Viewer";
            this.tabPageViewer.UseVisualStyleBackColor = true;
            // 
            // checkBoxViewerExchangeLanguages
            // 
            this.checkBoxViewerExchangeLanguages.AutoSize = true;
            this.checkBoxViewerExchangeLanguages.Location = new System.Drawing.Point(18, 65);
            this.checkBoxViewerExchangeLanguages.Name = "checkBoxViewerExchangeLanguages";
            this.checkBoxViewerExchangeLanguages.Size = new System.Drawing.Size(134, 17);
            this.checkBoxViewerExchangeLanguages.TabIndex = 3;
            this.checkBoxViewerExchangeLanguages.Text = "Sprachen vertauschen";
            this.checkBoxViewerExchangeLanguages.UseVisualStyleBackColor = true;
            // 
            // comboBoxViewerSortOrder
            // 
            this.comboBoxViewerSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxViewerSortOrder.FormattingEnabled = true;
            this.comboBoxViewerSortOrder.Items.AddRange(new object[] {
            "Sprache1 A-Z",
            "Sprache1 Z-A",
            "Sprache2 A-Z",
            "Sprache2 Z-A"});
            this.comboBoxViewerSortOrder.Location = new System.Drawing.Point(101, 38);
            this.comboBoxViewerSortOrder.Name = "comboBoxViewerSortOrder";
            this.comboBoxViewerSortOrder.Size = new System.Drawing.Size(139, 21);
            this.comboBoxViewerSortOrder.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Sortieren nach";
            // 
            // checkBoxViewerShowSynonyms
            // 
            this.checkBoxViewerShowSynonyms.AutoSize = true;
            this.checkBoxViewerShowSynonyms.Location = new System.Drawing.Point(18, 88);
            this.checkBoxViewerShowSynonyms.Name = "checkBoxViewerShowSynonyms";
            this.checkBoxViewerShowSynonyms.Size = new System.Drawing.Size(173, 17);
            this.checkBoxViewerShowSynonyms.TabIndex = 4;
            this.checkBoxViewerShowSynonyms.Text = "Synonyme/Antonyme anzeigen";
            this.checkBoxViewerShowSynonyms.UseVisualStyleBackColor = true;
            // 
            // checkBoxViewerShowPics
            // 
            this.checkBoxViewerShowPics.AutoSize = true;
            this.checkBoxViewerShowPics.Location = new System.Drawing.Point(18, 134);
            this.checkBoxViewerShowPics.Name = "checkBoxViewerShowPics";
            this.checkBoxViewerShowPics.Size = new System.Drawing.Size(98, 17);
            this.checkBoxViewerShowPics.TabIndex = 6;
            this.checkBoxViewerShowPics.Text = "Bilder anzeigen";
            this.checkBoxViewerShowPics.UseVisualStyleBackColor = true;
            // 
            // checkBoxViewerShowComments
            // 
            this.checkBoxViewerShowComments.AutoSize = true;
            this.checkBoxViewerShowComments.Location = new System.Drawing.Point(18, 111);
            this.checkBoxViewerShowComments.Name = "checkBoxViewerShowComments";
            this.checkBoxViewerShowComments.Size = new System.Drawing.Size(131, 17);
            this.checkBoxViewerShowComments.TabIndex = 5;
            this.checkBoxViewerShowComments.Text = "Kommentare anzeigen";
            this.checkBoxViewerShowComments.UseVisualStyleBackColor = true;
            // 
            // checkBoxViewerChapterSort
            // 
            this.checkBoxViewerChapterSort.AutoSize = true;
            this.checkBoxViewerChapterSort.Location = new System.Drawing.Point(18, 18);
            this.checkBoxViewerChapterSort.Name = "checkBoxViewerChapterSort";
            this.checkBoxViewerChapterSort.Size = new System.Drawing.Size(136, 17);
            this.checkBoxViewerChapterSort.TabIndex = 0;
            this.checkBoxViewerChapterSort.Text = "Nach Kapiteln sortieren";
            this.checkBoxViewerChapterSort.UseVisualStyleBackColor = true;
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.groupBox2);
            this.tabPageSearch.Controls.Add(this.groupBox1);
            this.tabPageSearch.Location = new System.Drawing.Point(4, 22);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSearch.Size = new System.Drawing.Size(414, 289);
            this.tabPageSearch.TabIndex = 1;
            this.tabPageSearch.Text = "Suche";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonSearchDelete);
            this.groupBox2.Controls.Add(this.buttonSearchEdit);
            this.groupBox2.Controls.Add(this.buttonSearchAdd);
            this.groupBox2.Controls.Add(this.listViewOnlinesuche);
            this.groupBox2.Location = new System.Drawing.Point(18, 93);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(372, 180);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Onlinesuche";
            // 
            // buttonSearchDelete
            // 
            this.buttonSearchDelete.Enabled = false;
            this.buttonSearchDelete.Location = new System.Drawing.Point(153, 149);
            this.buttonSearchDelete.Name = "buttonSearchDelete";
            this.buttonSearchDelete.Size = new System.Drawing.Size(67, 23);
            this.buttonSearchDelete.TabIndex = 1;
            this.buttonSearchDelete.Text = "Entfernen";
            this.buttonSearchDelete.UseVisualStyleBackColor = true;
            this.buttonSearchDelete.Click += new System.EventHandler(this.buttonSearchDelete_Click);
            // 
            // buttonSearchEdit
            // 
            this.buttonSearchEdit.Enabled = false;
            this.buttonSearchEdit.Location = new System.Drawing.Point(226, 149);
            this.buttonSearchEdit.Name = "buttonSearchEdit";
            this.buttonSearchEdit.Size = new System.Drawing.Size(67, 23);
            this.buttonSearchEdit.TabIndex = 2;
            this.buttonSearchEdit.Text = "Bearbeiten";
            this.buttonSearchEdit.UseVisualStyleBackColor = true;
            this.buttonSearchEdit.Click += new System.EventHandler(this.buttonSearchEdit_Click);
            // 
            // buttonSearchAdd
            // 
            this.buttonSearchAdd.Location = new System.Drawing.Point(299, 149);
            this.buttonSearchAdd.Name = "buttonSearchAdd";
            this.buttonSearchAdd.Size = new System.Drawing.Size(67, 23);
            this.buttonSearchAdd.TabIndex = 3;
            this.buttonSearchAdd.Text = "Einfügen";
            this.buttonSearchAdd.UseVisualStyleBackColor = true;
            this.buttonSearchAdd.Click += new System.EventHandler(this.buttonSearchAdd_Click);
            // 
            // listViewOnlinesuche
            // 
            this.listViewOnlinesuche.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSearchLanguage1,
            this.columnHeaderSearchLanguage2,
            this.columnHeaderSearchUrl});
            this.listViewOnlinesuche.FullRowSelect = true;
            this.listViewOnlinesuche.GridLines = true;
            this.listViewOnlinesuche.HideSelection = false;
            this.listViewOnlinesuche.LabelWrap = false;
            this.listViewOnlinesuche.Location = new System.Drawing.Point(10, 18);
            this.listViewOnlinesuche.MultiSelect = false;
            this.listViewOnlinesuche.Name = "listViewOnlinesuche";
            this.listViewOnlinesuche.Size = new System.Drawing.Size(356, 127);
            this.listViewOnlinesuche.TabIndex = 0;
            this.listViewOnlinesuche.UseCompatibleStateImageBehavior = false;
            this.listViewOnlinesuche.View = System.Windows.Forms.View.Details;
            this.listViewOnlinesuche.SelectedIndexChanged += new System.EventHandler(this.listViewOnlinesuche_SelectedIndexChanged);
            this.listViewOnlinesuche.DoubleClick += new System.EventHandler(this.listViewOnlinesuche_DoubleClick);
            // 
            // columnHeaderSearchLanguage1
            // 
            this.columnHeaderSearchLanguage1.Text = "Sprache1";
            this.columnHeaderSearchLanguage1.Width = 90;
            // 
            // columnHeaderSearchLanguage2
            // 
            this.columnHeaderSearchLanguage2.Text = "Sprache2";
            this.columnHeaderSearchLanguage2.Width = 90;
            // 
            // columnHeaderSearchUrl
            // 
            this.columnHeaderSearchUrl.Text = "Url";
            this.columnHeaderSearchUrl.Width = 170;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridViewHotkey);
            this.groupBox1.Controls.Add(this.checkBoxHotkeyActive);
            this.groupBox1.Location = new System.Drawing.Point(18, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(373, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hotkey";
            // 
            // dataGridViewHotkey
            // 
            this.dataGridViewHotkey.AllowUserToAddRows = false;
            this.dataGridViewHotkey.AllowUserToDeleteRows = false;
            this.dataGridViewHotkey.AllowUserToResizeColumns = false;
            this.dataGridViewHotkey.AllowUserToResizeRows = false;
            this.dataGridViewHotkey.AutoGenerateColumns = false;
            this.dataGridViewHotkey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewHotkey.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewHotkey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewHotkey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewHotkey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHotkey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewCheckBoxColumn3,
            this.hotkeyLetterColumn});
            this.dataGridViewHotkey.DataSource = this.sEARCHBindingSource;
            this.dataGridViewHotkey.Location = new System.Drawing.Point(68, 16);
            this.dataGridViewHotkey.Name = "dataGridViewHotkey";
            this.dataGridViewHotkey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewHotkey.RowHeadersVisible = false;
            this.dataGridViewHotkey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewHotkey.Size = new System.Drawing.Size(299, 42);
            this.dataGridViewHotkey.TabIndex = 1;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "HOTKEY_CONTROL";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Strg";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "HOTKEY_SHIFT";
            this.dataGridViewCheckBoxColumn2.HeaderText = "Shift";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.DataPropertyName = "HOTKEY_ALT";
            this.dataGridViewCheckBoxColumn3.HeaderText = "Alt";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            // 
            // hotkeyLetterColumn
            // 
            this.hotkeyLetterColumn.DataPropertyName = "HOTKEY_LETTER";
            this.hotkeyLetterColumn.HeaderText = "Taste";
            this.hotkeyLetterColumn.Items.AddRange(new object[] {
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
            "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12"});
            this.hotkeyLetterColumn.Name = "hotkeyLetterColumn";
            this.hotkeyLetterColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.hotkeyLetterColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // checkBoxHotkeyActive
            // 
            this.checkBoxHotkeyActive.Location = new System.Drawing.Point(10, 27);
            this.checkBoxHotkeyActive.Name = "checkBoxHotkeyActive";
            this.checkBoxHotkeyActive.Size = new System.Drawing.Size(50, 17);
            this.checkBoxHotkeyActive.TabIndex = 0;
            this.checkBoxHotkeyActive.Text = "Aktiv";
            this.checkBoxHotkeyActive.UseVisualStyleBackColor = true;
            this.checkBoxHotkeyActive.CheckedChanged += new System.EventHandler(this.checkBoxHotkeyActive_CheckedChanged);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSearch);
            this.tabControl.Controls.Add(this.tabPageViewer);
            this.tabControl.Controls.Add(this.tabPageTrainer);
            this.tabControl.Controls.Add(this.tabPageEdit);
            this.tabControl.Controls.Add(this.tabPageSymbols);
            this.tabControl.Controls.Add(this.tabPageAutoCorrection);
            this.tabControl.Controls.Add(this.tabPageBackup);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(422, 315);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageBackup
            // 
            this.tabPageBackup.Controls.Add(this.comboBoxBackupMaxBackups);
            this.tabPageBackup.Controls.Add(this.label7);
            this.tabPageBackup.Controls.Add(this.label6);
            this.tabPageBackup.Controls.Add(this.buttonBackupPath);
            this.tabPageBackup.Controls.Add(this.textBoxBackupPath);
            this.tabPageBackup.Controls.Add(this.label5);
            this.tabPageBackup.Controls.Add(this.comboBoxBackupTime);
            this.tabPageBackup.Controls.Add(this.label4);
            this.tabPageBackup.Location = new System.Drawing.Point(4, 22);
            this.tabPageBackup.Name = "tabPageBackup";
            this.tabPageBackup.Size = new System.Drawing.Size(414, 289);
            this.tabPageBackup.TabIndex = 8;
            this.tabPageBackup.Text = "Backup";
            this.tabPageBackup.UseVisualStyleBackColor = true;
            // 
            // comboBoxBackupMaxBackups
            // 
            this.comboBoxBackupMaxBackups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBackupMaxBackups.FormattingEnabled = true;
            this.comboBoxBackupMaxBackups.Items.AddRange(new object[] {
            "Unbegrenzt",
            "1",
            "3",
            "5",
            "10",
            "15",
            "25",
            "50",
            "100"});
            this.comboBoxBackupMaxBackups.Location = new System.Drawing.Point(227, 106);
            this.comboBoxBackupMaxBackups.Name = "comboBoxBackupMaxBackups";
            this.comboBoxBackupMaxBackups.Size = new System.Drawing.Size(87, 21);
            this.comboBoxBackupMaxBackups.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(205, 33);
            this.label7.TabIndex = 5;
            this.label7.Text = "Maximale Anzahl von Backups, die der Backupordner fassen soll:";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(16, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(293, 30);
            this.label6.TabIndex = 7;
            this.label6.Text = "Wird die maximale Anzahl von Backups überschritten werden jeweils die älteren Backups gelöscht.";
            // 
            // buttonBackupPath
            // 
            this.buttonBackupPath.Location = new System.Drawing.Point(227, 76);
            this.buttonBackupPath.Name = "buttonBackupPath";
            this.buttonBackupPath.Size = new System.Drawing.Size(88, 20);
            this.buttonBackupPath.TabIndex = 4;
            this.buttonBackupPath.Text = "Durchsuchen...";
            this.buttonBackupPath.UseVisualStyleBackColor = true;
            this.buttonBackupPath.Click += new System.EventHandler(this.buttonBackupPath_Click);
            // 
            // textBoxBackupPath
            // 
            this.textBoxBackupPath.Location = new System.Drawing.Point(19, 76);
            this.textBoxBackupPath.Name = "textBoxBackupPath";
            this.textBoxBackupPath.ReadOnly = true;
            this.textBoxBackupPath.Size = new System.Drawing.Size(202, 20);
            this.textBoxBackupPath.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(205, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Backups in folgendem Verzeichs anlegen:";
            // 
            // comboBoxBackupTime
            // 
            this.comboBoxBackupTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBackupTime.FormattingEnabled = true;
            this.comboBoxBackupTime.Items.AddRange(new object[] {
            "Manuell",
            "Automatisch nach einer Stunde",
            "Automatisch nach 6 Studen",
            "Automatisch nach einem Tag",
            "Automatisch nach drei Tagen",
            "Automatisch nach einer Woche",
            "Automatisch nach zwei Wochen",
            "Automatisch nach einem Monat"});
            this.comboBoxBackupTime.Location = new System.Drawing.Point(19, 32);
            this.comboBoxBackupTime.Name = "comboBoxBackupTime";
            this.comboBoxBackupTime.Size = new System.Drawing.Size(202, 21);
            this.comboBoxBackupTime.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(293, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Backups aller Glossare erstellen:";
            // 
            // folderBrowserDialogBackup
            // 
            this.folderBrowserDialogBackup.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // buttonKonfigurationsassistent
            // 
            this.buttonKonfigurationsassistent.Image = ((System.Drawing.Image)(resources.GetObject("buttonKonfigurationsassistent.Image")));
            this.buttonKonfigurationsassistent.Location = new System.Drawing.Point(4, 321);
            this.buttonKonfigurationsassistent.Name = "buttonKonfigurationsassistent";
            this.buttonKonfigurationsassistent.Size = new System.Drawing.Size(144, 24);
            this.buttonKonfigurationsassistent.TabIndex = 3;
            this.buttonKonfigurationsassistent.Text = "Konfigurationsassistent";
            this.buttonKonfigurationsassistent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonKonfigurationsassistent.UseVisualStyleBackColor = true;
            this.buttonKonfigurationsassistent.Click += new System.EventHandler(this.buttonKonfigurationsassistent_Click);
            // 
            // FormOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(420, 353);
            this.Controls.Add(this.buttonKonfigurationsassistent);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einstellungen";
            this.Load += new System.EventHandler(this.FormOptions_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOptions_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.sEARCHBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sYMBOLSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aUTOCORRECTIONLISTBindingSource)).EndInit();
            this.tabPageAutoCorrection.ResumeLayout(false);
            this.tabPageAutoCorrection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAutoCorrection)).EndInit();
            this.tabPageSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSymbols)).EndInit();
            this.tabPageEdit.ResumeLayout(false);
            this.tabPageEdit.PerformLayout();
            this.tabPageTrainer.ResumeLayout(false);
            this.tabPageTrainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrainerQuerryPasses)).EndInit();
            this.tabPageViewer.ResumeLayout(false);
            this.tabPageViewer.PerformLayout();
            this.tabPageSearch.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHotkey)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageBackup.ResumeLayout(false);
            this.tabPageBackup.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Win32 call that registers a system-wide hotkey for the given window. fsModifier is a bit
        /// mask of modifier flags and vk is a virtual-key code; a nonzero return means success.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int RegisterHotKey(IntPtr hWnd, int id, int fsModifier, int vk);

        /// <summary>
        /// Win32 call that removes the hotkey registered under this id for this window. It returns
        /// false when there is nothing to remove.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        //Deklaration der ModifierKeys
        //**Für Alt+? = 1
        //**Für Strg+? = 2
        //**Für Shift+? = 4
        private int GetHotModKey()
        {
            // Only the first SEARCH row is read. For example, Ctrl and Shift checked with Alt
            // unchecked gives 0, then 0 | 2 = 2, then 2 | 4 = 6.
            int modkey = 0;
            if (config.SEARCH[0].HOTKEY_ALT)
                modkey = 1;

            if (config.SEARCH[0].HOTKEY_CONTROL)
                modkey = modkey | 2;

            if (config.SEARCH[0].HOTKEY_SHIFT)
                modkey = modkey | 4;

            return modkey;
        }

        /// <summary>
        /// The steps run in a fixed order: scalar settings, backup limit, hotkey, cleaning the
        /// working rows, merging symbols, merging corrections, the online search list, and finally
        /// saving. If any step throws, the error is shown and the method still closes the dialog
        /// with OK. In that case FormClosed does not reject, and values already written to config
        /// stay there unsaved.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                config.EDITOR[0].AUTOSAVE = checkBoxAutoSave.Checked;
                // The combo box is a drop-down list whose items are all numeric strings, and Load
                // always selects one. For example, "15" converts to 15 minutes.
                config.EDITOR[0].AUTOSAVE_TIME = Convert.ToInt32(comboBoxAutoSaveTime.SelectedItem.ToString());
                config.TRAINER[0].QUERRY_CASESENSITIV = checkBoxTrainerCasesensitiv.Checked;
                config.TRAINER[0].QUERRY_MISTAKES = checkBoxTrainerQuerryMistakes.Checked;
                // The list index is stored as the direction code, matching the way Load reads it
                // back.
                config.TRAINER[0].QUERRY_DIRECTION = (Int16)comboBoxTrainerQuerryDirection.SelectedIndex;
                // The control limits the value to 1..99, so the conversion to Int16 cannot
                // overflow.
                config.TRAINER[0].QUERRY_PASSES = Convert.ToInt16(numericUpDownTrainerQuerryPasses.Value);
                config.VIEWER[0].CHAPTERSORT = checkBoxViewerChapterSort.Checked;
                config.VIEWER[0].SORTORDER = (Int16)comboBoxViewerSortOrder.SelectedIndex;
                config.VIEWER[0].SHOWSYNONYMS = checkBoxViewerShowSynonyms.Checked;
                config.VIEWER[0].SHOWCOMMENTS = checkBoxViewerShowComments.Checked;
                config.VIEWER[0].EXCHANGELANGUAGES = checkBoxViewerExchangeLanguages.Checked;
                config.VIEWER[0].SHOWPICS = checkBoxViewerShowPics.Checked;
                config.AUTOCORRECTION[0].DELETESTUPIDSPACES = checkBoxAutoCorrectionDeleteStupidSpaces.Checked;
                config.AUTOCORRECTION[0].ENABLED = checkBoxAutoCorrection.Checked;
                config.SEARCH[0].HOTKEY_ACTIVE = checkBoxHotkeyActive.Checked;
                // The selected index is the stored code: 0 is Manuell, 1 is one hour, and so on
                // down to 7 for one month.
                config.BACKUP[0].TIME= Convert.ToInt16(comboBoxBackupTime.SelectedIndex);
                config.BACKUP[0].PATH = textBoxBackupPath.Text;
                try
                {
                    // The first item, "Unbegrenzt", is not a number, so the conversion throws. The
                    // catch then stores 0, which stands for unlimited; Load maps 0 back to index
                    // 0.
                    config.BACKUP[0].MAXBACKUPS = Convert.ToInt16(comboBoxBackupMaxBackups.SelectedItem.ToString());
                }
                catch(Exception)
                {
                    config.BACKUP[0].MAXBACKUPS = 0;
                }
                // The hotkey is bound to the main window's handle under id 1. Unregistering first
                // lets a changed key combination replace the old one, and also clears it when the
                // hotkey is switched off.
                UnregisterHotKey(Application.OpenForms["FormMain"].Handle, 1);
                // For example, with Alt and Ctrl checked and HOTKEY_LETTER "A", this registers
                // modifiers 1 | 2 = 3 with vk Keys.A, which is 65. Keys values without modifier
                // bits equal Win32 virtual-key codes, so "F5" becomes the F5 key code.
                if (config.SEARCH[0].HOTKEY_ACTIVE == true)
                    RegisterHotKey(Application.OpenForms["FormMain"].Handle, 1, GetHotModKey(), (int)TypeDescriptor.GetConverter(typeof(Keys)).ConvertFromString(config.SEARCH[0].HOTKEY_LETTER));

                // Marks the edited rows unchanged before they are merged back into config.
                userconfig.AcceptChanges();
                // Rows the text boxes could not use (no symbol or key, no input or correction),
                // such as a row added with "Eintrag hinzufügen" and left empty, are not saved.
                for (int i = userconfig.SYMBOLS.Count - 1; i >= 0; i--)
                    if (userconfig.SYMBOLS[i].IsSYMBOLNull() || userconfig.SYMBOLS[i].SYMBOL == "" || userconfig.SYMBOLS[i].SHORTCUT_LETTER == "")
                        userconfig.SYMBOLS.Rows.RemoveAt(i);
                // AcceptChanges above has already removed rows deleted in the grid, so these
                // checks only see live rows. Counting down means RemoveAt(i) shifts only rows that
                // were already checked. For corrections, CORRECTED is tested only for null, so a
                // correction that is an empty string is kept.
                for (int i = userconfig.AUTOCORRECTIONLIST.Count - 1; i >= 0; i--)
                    if (userconfig.AUTOCORRECTIONLIST[i].IsORIGINALNull() || userconfig.AUTOCORRECTIONLIST[i].ORIGINAL == "" || userconfig.AUTOCORRECTIONLIST[i].IsCORRECTEDNull())
                        userconfig.AUTOCORRECTIONLIST.Rows.RemoveAt(i);
                #region Speichere Sonderzeichen
                // Example: config holds rows for "é" and "ß" in the same language, and the user
                // deleted "ß" in the grid. "é" matches and stays enabled. "ß" finds no match,
                // stays disabled and is appended to userconfig. After the rebuild, config holds
                // "é" enabled and "ß" disabled.
                for (int i = 0; i < config.SYMBOLS.Count; i++)
                {
                    // Every row the dialog started with is first marked disabled. It becomes
                    // enabled again only if a row with the same LANGUAGE and SYMBOL is still in
                    // the edited list. Rows the user deleted therefore stay in the configuration
                    // as disabled entries instead of being removed.
                    config.SYMBOLS[i].DISABLED = true;
                    // Set when at least one edited row has the same LANGUAGE and SYMBOL. Further
                    // matches change nothing.
                    bool exists = false;
                    for (int j = 0; j < userconfig.SYMBOLS.Count; j++)
                    {
                        // Matching is on LANGUAGE and SYMBOL only. If the user changes a symbol's
                        // text, the old row is kept as disabled and the edited row is saved as a
                        // new enabled entry.
                        if (config.SYMBOLS[i].LANGUAGE == userconfig.SYMBOLS[j].LANGUAGE &&
                            config.SYMBOLS[i].SYMBOL == userconfig.SYMBOLS[j].SYMBOL)
                        {
                            config.SYMBOLS[i].DISABLED = false;  // Gleiches Symbol und gleiche Sprache gefunden -> Eintrag ist nicht Disabled
                            exists = true;
                        }
                    }
                    // A row with no match in the edited list is copied there, keeping the DISABLED
                    // = true set above. The rebuild below then carries it over rather than
                    // dropping it.
                    if (!exists)
                        userconfig.SYMBOLS.ImportRow(config.SYMBOLS[i]);  // Eintrag in der Liste der zu sichernden Einstellungen nicht gefunden -> Eintrag hinzufügen
                }
                // The table is rebuilt from userconfig, so its row order and contents follow the
                // edited list plus the disabled rows added above. This must run after the marking
                // loop, because that loop reads the old rows.
                config.SYMBOLS.Clear();
                // ImportRow copies each row's values into config in userconfig order: first the
                // rows from the grid in their displayed order, then the disabled rows appended by
                // the loop above.
                for (int i = 0; i < userconfig.SYMBOLS.Count; i++)
                {
                    config.SYMBOLS.ImportRow(userconfig.SYMBOLS[i]);  // Datenbank leer machen und mit Daten aus der Liste der zu sichernden Einstellungen füllen
                }
                // Entries for a language that is itself disabled are forced to disabled, whatever
                // the user did in the grid. Those languages were never offered in the language
                // column.
                for (int i = 0; i < config.SYMBOLS.Count; i++)
                {
                    for (int j = 0; j < config.LANGUAGES.Count; j++)
                    {
                        if (config.LANGUAGES[j].DISABLED == true && config.SYMBOLS[i].LANGUAGE == config.LANGUAGES[j].NAME)
                            config.SYMBOLS[i].DISABLED = true;  //Eintrag auf disabled setzen wenn Sprache auf Disabled gesetzt ist
                    }
                }
                #endregion
                #region Speichere AutoKorrektur
                // This is the same merge as for the symbols, matched on LANGUAGE and ORIGINAL.
                // Deleted corrections are kept as disabled rows, not removed.
                for (int i = 0; i < config.AUTOCORRECTIONLIST.Count; i++)
                {
                    config.AUTOCORRECTIONLIST[i].DISABLED = true;
                    bool exists = false;
                    for (int j = 0; j < userconfig.AUTOCORRECTIONLIST.Count; j++)
                    {
                        if (config.AUTOCORRECTIONLIST[i].LANGUAGE == userconfig.AUTOCORRECTIONLIST[j].LANGUAGE &&
                            config.AUTOCORRECTIONLIST[i].ORIGINAL == userconfig.AUTOCORRECTIONLIST[j].ORIGINAL)
                        {
                            config.AUTOCORRECTIONLIST[i].DISABLED = false;  // Gleiche Eingabe und gleiche Sprache gefunden -> Eintrag ist nicht Disabled
                            exists = true;
                        }
                    }
                    if (!exists)
                        userconfig.AUTOCORRECTIONLIST.ImportRow(config.AUTOCORRECTIONLIST[i]);  // Eintrag in der Liste der zu sichernden Einstellungen nicht gefunden -> Eintrag hinzufügen
                }
                // As for the symbols, after this config.AUTOCORRECTIONLIST holds the edited
                // corrections first and the disabled ones after them.
                config.AUTOCORRECTIONLIST.Clear();
                for (int i = 0; i < userconfig.AUTOCORRECTIONLIST.Count; i++)
                {
                    config.AUTOCORRECTIONLIST.ImportRow(userconfig.AUTOCORRECTIONLIST[i]);  // Datenbank leer machen und mit Daten aus der Liste der zu sichernden Einstellungen füllen
                }
                for (int i = 0; i < config.AUTOCORRECTIONLIST.Count; i++)
                {
                    for (int j = 0; j < config.LANGUAGES.Count; j++)
                    {
                        if (config.LANGUAGES[j].DISABLED == true && config.AUTOCORRECTIONLIST[i].LANGUAGE == config.LANGUAGES[j].NAME)
                            config.AUTOCORRECTIONLIST[i].DISABLED = true;  //Eintrag auf disabled setzen wenn Sprache auf Disabled gesetzt ist
                    }
                }
                #endregion
                #region Speichere Onlinesuche
                // The online search table is replaced completely by the list view. The item text
                // is LANGUAGE1, subitem 1 is LANGUAGE2 and subitem 2 is URL.
                config.SEARCH_ONLINESEARCH.Clear();
                // Every list item carries exactly two subitems, because FillOnlineSearchList and
                // buttonSearchAdd_Click both add two. Indexes 1 and 2 therefore always exist here.
                for (int i = 0; i < listViewOnlinesuche.Items.Count; i++)
                {
                    config.SEARCH_ONLINESEARCH.AddSEARCH_ONLINESEARCHRow(listViewOnlinesuche.Items[i].Text, listViewOnlinesuche.Items[i].SubItems[1].Text, listViewOnlinesuche.Items[i].SubItems[2].Text);
                }
                #endregion
                userconfig.Clear();
                using (userconfig)
                {
                    // gesicherte Einstellungen leeren und Objekt zum Datenbank Speichern freigeben.
                }
                // This is written after userconfig is released, just before saving.
                config.EDITOR[0].DISABLEWARNINGS = checkBoxEditDisableWarnings.Checked;
                // Module1.SaveUserSettings receives the caller's config, which now holds every
                // change made in this dialog.
                Module1.SaveUserSettings(this.config);
                     
            }
            catch (Exception error)
            {
                // After the message the method continues past the catch, so the dialog still
                // closes with OK.
                Module1.ShowErrorNew(0, "Beim Übernehmen der Einstellungen sind Fehler aufgetreten!", error.Message, error.Source, error.StackTrace, error.TargetSite.ToString(), error.HelpLink, "FormOptions.h", "buttonOk_Click(..)");
            }

            // OK must be set before Close, because FormOptions_FormClosed reads DialogResult to
            // decide whether to reject the changes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so FormClosed also sees a non-OK result and calls
        /// RejectChanges again. That second call finds nothing left to undo.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Returns config to the state accepted in Load.
            this.config.RejectChanges();  // Änderungen verwerfen.

            this.Close();
        }

        /// <summary>
        /// Lädt den Dialog und stellt die aktuelle Konfiguration ein
        /// </summary>
        private void FormOptions_Load(object sender, EventArgs e)
        {
            // Accepting here makes this the baseline, so Cancel's RejectChanges returns config to
            // its state when the dialog opened. Changes made later in Load, such as the FONTSIZE
            // default, are also undone by Cancel.
            this.config.AcceptChanges();

            #region Check for rights
            // A user who is not an administrator on a Windows version with major number 6 cannot
            // start the assistant. All other cases leave the button enabled.
            if (new System.Security.Principal.WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator)==false)
            {
                // Major version 6 includes every minor release with that major number, so the
                // check is not limited to one Windows release.
                if ((System.Environment.OSVersion.Platform == System.PlatformID.Win32NT) &&
                    (System.Environment.OSVersion.Version.Major == 6)) //Vista / Windows 7
                    buttonKonfigurationsassistent.Enabled = false;
                else
                    buttonKonfigurationsassistent.Enabled = true;
            }
            else
                buttonKonfigurationsassistent.Enabled = true;
            #endregion

            checkBoxAutoSave.Checked = this.config.EDITOR[0].AUTOSAVE;
            // Index 2 ("10") is the fallback when the stored autosave time matches none of the
            // list values.
            comboBoxAutoSaveTime.SelectedIndex = 2;
            // Example: a stored time of 15 matches item "15" at index 3. A stored 7 matches no
            // item and leaves the fallback index 2.
            for (int i = 0; i < comboBoxAutoSaveTime.Items.Count; i++)
            {
                if (this.config.EDITOR[0].AUTOSAVE_TIME == Convert.ToInt32(comboBoxAutoSaveTime.Items[i].ToString()))
                {
                    this.comboBoxAutoSaveTime.SelectedIndex = i;
                    break;
                }
            }
            this.checkBoxTrainerCasesensitiv.Checked = this.config.TRAINER[0].QUERRY_CASESENSITIV;
            this.checkBoxTrainerQuerryMistakes.Checked = this.config.TRAINER[0].QUERRY_MISTAKES;
            // The stored value is used directly as the list index. The order of the items
            // (Sprache1 -> Sprache2, Sprache2 -> Sprache1, Gemischt) must therefore match the
            // stored codes.
            this.comboBoxTrainerQuerryDirection.SelectedIndex = this.config.TRAINER[0].QUERRY_DIRECTION;
            // The stored value must lie within the control's 1..99 range. Otherwise NumericUpDown
            // throws ArgumentOutOfRangeException, and this part of Load has no try block.
            this.numericUpDownTrainerQuerryPasses.Value = this.config.TRAINER[0].QUERRY_PASSES;
            this.checkBoxViewerChapterSort.Checked = this.config.VIEWER[0].CHAPTERSORT;
            // The index order is Sprache1 A-Z, Sprache1 Z-A, Sprache2 A-Z, Sprache2 Z-A.
            // buttonOk_Click writes the index back unchanged.
            this.comboBoxViewerSortOrder.SelectedIndex = this.config.VIEWER[0].SORTORDER;
            this.checkBoxViewerShowSynonyms.Checked = this.config.VIEWER[0].SHOWSYNONYMS;
            this.checkBoxViewerShowComments.Checked = this.config.VIEWER[0].SHOWCOMMENTS;
            this.checkBoxViewerExchangeLanguages.Checked = this.config.VIEWER[0].EXCHANGELANGUAGES;
            this.checkBoxViewerShowPics.Checked = this.config.VIEWER[0].SHOWPICS;
            // FONTSIZE has no control in this dialog. The null check goes by column name because
            // the typed accessor throws on a null value; a missing size becomes 1.
            if (config.VIEWER[0].IsNull("FONTSIZE") == true)
                config.VIEWER[0].FONTSIZE = 1;
            this.checkBoxAutoCorrectionDeleteStupidSpaces.Checked = this.config.AUTOCORRECTION[0].DELETESTUPIDSPACES;
            this.checkBoxAutoCorrection.Checked = this.config.AUTOCORRECTION[0].ENABLED;
            this.checkBoxHotkeyActive.Checked = this.config.SEARCH[0].HOTKEY_ACTIVE;
            // Setting Checked to the value it already has raises no CheckedChanged. The enabled
            // states are therefore set directly instead of relying on the handlers.
            this.dataGridViewAutoCorrection.Enabled = this.checkBoxAutoCorrection.Checked;
            this.buttonAutoCorrectionAddRow.Enabled = this.checkBoxAutoCorrection.Checked;
            this.dataGridViewHotkey.Enabled = this.checkBoxHotkeyActive.Checked;

            try
            {
                // "Alle Sprachen" is always the first choice. Disabled languages are left out of
                // both language columns.
                this.symbolLanguageColumn.Items.Add("Alle Sprachen");
                this.autocorrectionLanguageColumn.Items.Add("Alle Sprachen");
                // Languages are added in table order, so the drop-down order follows the LANGUAGES
                // table.
                for (int i = 0; i < config.LANGUAGES.Count; i++)
                {
                    if (config.LANGUAGES[i].DISABLED == true)
                        continue;
                    this.symbolLanguageColumn.Items.Add(config.LANGUAGES[i].NAME);
                    this.autocorrectionLanguageColumn.Items.Add(config.LANGUAGES[i].NAME);
                }
                // userconfig is the working copy the grids edit. It holds only rows that are not
                // disabled, and a null DISABLED counts as enabled.
                userconfig = new CONFIGURATION();
                // ImportRow copies the rows, so grid edits touch only userconfig until
                // buttonOk_Click merges them back.
                for (int i = 0; i < this.config.AUTOCORRECTIONLIST.Count; i++)
                {
                    if (this.config.AUTOCORRECTIONLIST[i].IsDISABLEDNull() == true || this.config.AUTOCORRECTIONLIST[i].DISABLED == false)
                        userconfig.AUTOCORRECTIONLIST.ImportRow(this.config.AUTOCORRECTIONLIST[i]);
                }
                // The grids are bound to DataTable objects, not binding sources.
                // buttonAddRow_Click and dataGridView_Sorted cast DataSource to DataTable and rely
                // on this.
                this.dataGridViewAutoCorrection.DataSource = userconfig.AUTOCORRECTIONLIST;
                for (int i = 0; i < this.config.SYMBOLS.Count; i++)
                {
                    if (this.config.SYMBOLS[i].IsDISABLEDNull() == true || this.config.SYMBOLS[i].DISABLED == false)
                        userconfig.SYMBOLS.ImportRow(this.config.SYMBOLS[i]);
                }
                this.dataGridViewSymbols.DataSource = userconfig.SYMBOLS;
                // The grids are rebound here to the working tables and the live SEARCH table,
                // replacing the designer binding sources.
                this.dataGridViewHotkey.DataSource = config.SEARCH;
            }
            catch (Exception error)
            {
                // After the message, Load continues with the backup settings and the online search
                // list.
                Module1.ShowErrorNew(0, "Datenbankfehler!", error.Message, error.Source, error.StackTrace, error.TargetSite.ToString(), error.HelpLink, "FormOptions.h", "FormOptions_Load(..)");
            }
            #region Backup
            // TIME is used directly as the list index, the same code buttonOk_Click stores.
            this.comboBoxBackupTime.SelectedIndex = config.BACKUP[0].TIME;
            this.textBoxBackupPath.Text = config.BACKUP[0].PATH;
            // Example: MAXBACKUPS 25 is found by the loop below at index 6 ("25"). 0 selects
            // "Unbegrenzt".
            if (config.BACKUP[0].MAXBACKUPS == 0)
            {
                this.comboBoxBackupMaxBackups.SelectedIndex = 0;
            }
            else
            {
                // The loop starts at 1 to skip "Unbegrenzt", which cannot be converted to a
                // number. If no item matches, the selection is left as it is.
                for(int i=1;i<comboBoxBackupMaxBackups.Items.Count;i++)
                {
                    if (Convert.ToInt32(comboBoxBackupMaxBackups.Items[i].ToString()) == config.BACKUP[0].MAXBACKUPS)
                    {
                        comboBoxBackupMaxBackups.SelectedIndex = i;
                        break;
                    }
                }
            }
            #endregion
            checkBoxEditDisableWarnings.Checked = config.EDITOR[0].DISABLEWARNINGS;
            // This runs last, so the online search list reflects config after everything above.
            FillOnlineSearchList();
        }

        /// <summary>
        /// Deaktivieren / Aktivieren der Autokorrektur Tabelle beim Verändern des entprechenden Einstellungswertes
        /// </summary>
        private void checkBoxAutoCorrection_CheckedChanged(object sender, EventArgs e)
        {
            this.dataGridViewAutoCorrection.Enabled = checkBoxAutoCorrection.Checked;
            this.buttonAutoCorrectionAddRow.Enabled = checkBoxAutoCorrection.Checked;
        }
        /// <summary>
        /// unerlaubte Werte werden zurückgesetzt
        /// </summary>
        private void dataGridViewSymbols_CellErrorTextChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A cell whose error text changes is reset to an empty string.
            this.dataGridViewSymbols.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
        }
        /// <summary>
        /// Löschen des ausgewählten Sonderzeichen-Eintrages
        /// </summary>
        private void buttonSymbolDeleteRow_Click(object sender, EventArgs e)
        {
            // Delete only marks the row as deleted in the working table, and the grid hides it.
            // config is untouched until OK, whose merge then keeps the matching config row as a
            // disabled entry.
            try
            {
                // The row of the first selected cell is removed. If nothing is selected, or the
                // row cannot be removed (for example the new-row placeholder), the exception is
                // ignored.
                ((DataRowView)this.dataGridViewSymbols.Rows[this.dataGridViewSymbols.SelectedCells[0].RowIndex].DataBoundItem).Delete();
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// De-/Aktiviert den Button zum Entfernen des Symboleintrages
        /// </summary>
        private void dataGridViewSymbols_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The delete button is enabled while any cell is selected.
                if (this.dataGridViewSymbols.SelectedCells.Count != 0)
                {
                    // The button does not check which row holds the selected cells;
                    // buttonSymbolDeleteRow_Click uses the row of the first one.
                    buttonSymbolDeleteRow.Enabled = true;
                }
                else
                { buttonSymbolDeleteRow.Enabled = false; }
            }
            catch (Exception)
            {
                buttonSymbolDeleteRow.Enabled = false;
            }
        }
        /// <summary>
        /// Löschen des ausgewählten Ersetzungseintrages
        /// </summary>
        private void buttonAutoCorrectionDeleteRow_Click(object sender, EventArgs e)
        {
            // Same approach as buttonSymbolDeleteRow_Click: the row of the first selected cell is
            // marked deleted in the working table, and any exception is ignored.
            try
            {
                ((DataRowView)this.dataGridViewAutoCorrection.Rows[this.dataGridViewAutoCorrection.SelectedCells[0].RowIndex].DataBoundItem).Delete();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Neuen Sonderzeichen- bzw. Ersetzungseintrag anlegen und zur Bearbeitung öffnen
        /// </summary>
        private void buttonAddRow_Click(object sender, EventArgs e)
        {
            // The grids' own new-row line ends the program under Mono when it is committed. So the
            // row goes at the end of the bound table (its sort is already dropped, see
            // dataGridView_Sorted), the sort glyph goes, and its first cell is opened for editing.
            DataGridView grid = sender == buttonSymbolAddRow ? dataGridViewSymbols : dataGridViewAutoCorrection;
            // The grid's DataSource is the working DataTable set in Load, so new rows go into
            // userconfig, not config.
            DataTable table = (DataTable)grid.DataSource;
            // Clearing the glyph keeps the header consistent with the unsorted view left by
            // dataGridView_Sorted.
            if (grid.SortedColumn != null)
                grid.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            // NewRow carries the column defaults. An empty row left like this is dropped by the
            // cleaning loops in buttonOk_Click.
            table.Rows.Add(table.NewRow());
            // Cell 0 is SYMBOL in the symbols grid and ORIGINAL in the autocorrection grid, the
            // first value the user must enter.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            grid.BeginEdit(true);
        }
        /// <summary>
        /// Sortierte Reihenfolge in die Tabelle übernehmen
        /// </summary>
        private void dataGridView_Sorted(object sender, EventArgs e)
        {
            // A row that moves in a sorted grid when its edit is committed ends the program under
            // Mono. So, as for an added row, the sort is dropped, and the rows of the bound table
            // take the values in the order shown: each row stays where the user sees and edits it.
            DataView view = ((DataTable)((DataGridView)sender).DataSource).DefaultView;
            // Example: the table holds rows b, a and the sorted view shows a, b. The snapshot is
            // [a, b]. After clearing the sort, the view follows the table order, so table row 0
            // receives a and row 1 receives b. The table is now a, b, matching the screen. The
            // whole ItemArray moves, so the hidden DISABLED value travels with its row.
            object[][] shown = new object[view.Count][];
            for (int i = 0; i < shown.Length; i++)
                shown[i] = view[i].Row.ItemArray;
            view.Sort = "";
            for (int i = 0; i < shown.Length; i++)
                view[i].Row.ItemArray = shown[i];
        }
        /// <summary>
        /// De-/Aktiviert den Button zum Entfernen des Autokorrektureintrages
        /// </summary>
        private void dataGridViewAutoCorrection_SelectionChanged(object sender, EventArgs e)
        {
            // Same logic as dataGridViewSymbols_SelectionChanged, for the autocorrection delete
            // button.
            try
            {
                if (this.dataGridViewAutoCorrection.SelectedCells.Count != 0)
                {
                    buttonAutoCorrectionDeleteRow.Enabled = true;
                }
                else
                { buttonAutoCorrectionDeleteRow.Enabled = false; }
            }
            catch (Exception)
            {
                buttonAutoCorrectionDeleteRow.Enabled = false;
            }
        }
        /// <summary>
        /// unerlaubte Werte werden zurückgesetzt
        /// </summary>
        private void dataGridViewAutoCorrection_CellErrorTextChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The same reset as in the symbols grid.
            this.dataGridViewAutoCorrection.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
        }

        private void checkBoxHotkeyActive_CheckedChanged(object sender, EventArgs e)
        {
            // Only the grid is disabled. The HOTKEY_ACTIVE value itself is copied from the check
            // box in buttonOk_Click.
            dataGridViewHotkey.Enabled = checkBoxHotkeyActive.Checked;
        }

        /// <summary>
        /// Pfad zum Backupordner auswählen.
        /// </summary>
        private void buttonBackupPath_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at the current path. The text box is read-only, so this
            // dialog is the only way to change the path.
            folderBrowserDialogBackup.SelectedPath=textBoxBackupPath.Text;
            // Cancelling the folder dialog leaves the current path unchanged.
            if (folderBrowserDialogBackup.ShowDialog() == DialogResult.OK)
            {
                textBoxBackupPath.Text = folderBrowserDialogBackup.SelectedPath;
            }
        }

        /// <summary>
        /// Konfigurationssetup starten und Tortetro schließen
        /// </summary>
        private void buttonKonfigurationsassistent_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            if(MessageBox.Show("Um den Konfigurationsassistenten ausführen zu können muss der Tortetro geschlossen werden.\r\nMöchten Sie diesen nun beenden und den Assistenten starten?",
                "Tortetro - Konfigurationsassistent",MessageBoxButtons.YesNo,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
            {
                try
                {
                    // The assistant runs from the application folder with /RunGM. The main form is
                    // closed only if the start did not throw.
                    Process.Start(Module1.FilePath() + "konfiguration_setup.exe", "/RunGM");
                    // The main window is looked up by its form name "FormMain", the same name used
                    // for the hotkey handle in buttonOk_Click.
                    Application.OpenForms["FormMain"].Close();  
                }
                catch (Exception error)
                {
                    // If the start throws, the main form stays open and only this message is
                    // shown.
                    Module1.ShowErrorNew(0, "Der Konfigurationsassistent konnte nicht gestartet werden!", error.Message, error.Source, error.StackTrace, error.TargetSite.ToString(), error.HelpLink, "FormOptions.h", "buttonKonfigurationsassistent_Click(..)");
                }
            }

        }
        private void FormOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing through the window frame, or any path other than OK, reports Cancel to the
            // caller and, like Cancel, drops the changes.
            if (this.DialogResult != DialogResult.OK)
            {
                // This undoes all changes to config since the AcceptChanges call at the start of
                // Load, including changes made by the grids bound to config.SEARCH.
                this.config.RejectChanges();
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Window state saved by MinimizeTopMost and restored by RestoreTopMost. Before the first
        /// MinimizeTopMost it holds the enum default, Normal.
        /// </summary>
        private FormWindowState PreviewsWindowState;
        /// <summary>
        /// True between MinimizeTopMost and RestoreTopMost. The constructor sets it to false.
        /// </summary>
        private bool ForceMinimize;

        public void MinimizeTopMost()
        {
            // The guard keeps repeated calls from overwriting the saved window state with
            // Minimized. RestoreTopMost then returns to the state from before the first call.
            if (!this.ForceMinimize)
            {
                PreviewsWindowState = this.WindowState;
                this.WindowState = FormWindowState.Minimized;
                ForceMinimize = true;
                this.TopMost = false;
            }
        }
        /// <summary>
        /// Clears the guard so the next MinimizeTopMost saves the state again.
        /// </summary>
        public void RestoreTopMost()
        {
            // Called without an earlier MinimizeTopMost, this sets WindowState to Normal, the
            // field's default, and makes the form topmost.
            this.ForceMinimize = false;
            this.WindowState = PreviewsWindowState;
            this.TopMost = true;
        }

        #region OnlineSearch
        private void buttonSearchAdd_Click(object sender, EventArgs e)
        {
            // Three nulls open the sub-dialog for a new entry; config is passed along as well.
            FormOptionsOnlineSearch dialog = new FormOptionsOnlineSearch(null, null, null, config);
            // A new row is added only if the sub-dialog returns OK. The sub-dialog is disposed in
            // both cases.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            { 
                // The item text plus two subitems give the three columns that buttonOk_Click reads
                // back by index.
                ListViewItem Item=listViewOnlinesuche.Items.Add(dialog.Language1);
                Item.SubItems.Add(dialog.Language2);
                Item.SubItems.Add(dialog.Url);
            }
            dialog.Dispose();
        }

        private void buttonSearchEdit_Click(object sender, EventArgs e)
        {
            // SelectedItems[0] must exist when this runs. The button is enabled only while an item
            // is selected, and the double-click path checks the selection first.
            FormOptionsOnlineSearch dialog = new FormOptionsOnlineSearch(listViewOnlinesuche.SelectedItems[0].Text, listViewOnlinesuche.SelectedItems[0].SubItems[1].Text, listViewOnlinesuche.SelectedItems[0].SubItems[2].Text, config);
            // The selection is checked again after the modal dialog returns, before the selected
            // item is written.
            if (dialog.ShowDialog(this) == DialogResult.OK && listViewOnlinesuche.SelectedItems.Count != 0)
            {
                listViewOnlinesuche.SelectedItems[0].Text= dialog.Language1;
                listViewOnlinesuche.SelectedItems[0].SubItems[1].Text=dialog.Language2;
                listViewOnlinesuche.SelectedItems[0].SubItems[2].Text=dialog.Url;
            }
            dialog.Dispose();
        }

        private void buttonSearchDelete_Click(object sender, EventArgs e)
        {
            if (listViewOnlinesuche.SelectedItems.Count != 0)
            {
                // Only the list changes here; config.SEARCH_ONLINESEARCH is rebuilt from the list
                // in buttonOk_Click.
                listViewOnlinesuche.Items.Remove(listViewOnlinesuche.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Called from Load to fill the list from config.SEARCH_ONLINESEARCH, one item per row in
        /// table order.
        /// </summary>
        private void FillOnlineSearchList()
        {
            // Both buttons start disabled. Selecting the first item fires SelectedIndexChanged,
            // which enables them again when the list is not empty.
            listViewOnlinesuche.Items.Clear();
            for(int i=0;i<config.SEARCH_ONLINESEARCH.Count;i++)
            {
                ListViewItem Item = listViewOnlinesuche.Items.Add(config.SEARCH_ONLINESEARCH[i].LANGUAGE1);
                Item.SubItems.Add(config.SEARCH_ONLINESEARCH[i].LANGUAGE2);
                Item.SubItems.Add(config.SEARCH_ONLINESEARCH[i].URL);
            }
            buttonSearchEdit.Enabled = false;
            buttonSearchDelete.Enabled = false;
            if (listViewOnlinesuche.Items.Count != 0)
                listViewOnlinesuche.Items[0].Selected = true;  //Ersten Eintrag auf selected setzen
        }

        /// <summary>
        /// The single-selection list lets both buttons depend only on whether an item is selected.
        /// </summary>
        private void listViewOnlinesuche_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewOnlinesuche.SelectedItems.Count != 0)
            {
                buttonSearchEdit.Enabled = true;
                buttonSearchDelete.Enabled = true;
            }
            else
            {
                buttonSearchEdit.Enabled = false;
                buttonSearchDelete.Enabled = false;
            }
        }

        private void listViewOnlinesuche_DoubleClick(object sender, EventArgs e)
        {
            // The guard is needed because the edit handler reads SelectedItems[0].
            if (listViewOnlinesuche.SelectedItems.Count != 0)
            {
                this.buttonSearchEdit_Click(sender, e);
            }
        }
        #endregion 
    }
}
