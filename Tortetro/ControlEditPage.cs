/*
 * Keeps one glossary in a tab page and lets the user edit it entry by entry. Loading a glossary
 * runs through _ShowGlossar, which fills the chapter list, the chapter box and the entry list and
 * then empties the fields. Picking a list row loads that entry into the fields and the extension
 * window, and Apply hands the fields to the glossary as a new or changed entry before the list is
 * rebuilt. Three fields are shared by all the handlers: CurrentID (null means the fields hold a
 * new entry), LoadedContent (a snapshot used to spot input that has not been applied) and Loading
 * (silences the handlers while the page fills its own controls). After Clear or Dispose the
 * glossar field is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// One tab of the glossary editor: holds one glossary (Glossar) and shows its entries.
	/// </summary>
	public partial class ControlEditPage : System.Windows.Forms.TabPage
	{
		/// <summary>Hands a shortcut pressed inside the page to the editor window.</summary>
		public delegate void SendShortcutHandler(ref Message m, Keys keyData);

		/// <summary>
		/// Raised by ProcessCmdKey for keys listed in EditorShortcuts. If no handler is attached,
		/// those keys go through normal processing instead.
		/// </summary>
		public event SendShortcutHandler SendShortcut;

		private System.Windows.Forms.ListView listViewEntries;
		private System.Windows.Forms.ColumnHeader columnHeaderTheme;
		private System.Windows.Forms.ColumnHeader columnHeaderLanguage1;
		private System.Windows.Forms.ColumnHeader columnHeaderLanguage2;
		private System.Windows.Forms.ColumnHeader columnHeaderComment;
		private System.Windows.Forms.Panel panelThemes;
		private System.Windows.Forms.Label labelThemes;
		private System.Windows.Forms.CheckedListBox checkedListBoxThemes;
		private System.Windows.Forms.TextBox textBoxTheme;
		private System.Windows.Forms.Button buttonAddTheme;
		private System.Windows.Forms.Button buttonRenameTheme;
		private System.Windows.Forms.Button buttonDeleteTheme;
		private System.Windows.Forms.Panel panelEntry;
		private System.Windows.Forms.Label labelTheme;
		private System.Windows.Forms.ComboBox comboBoxTheme;
		private System.Windows.Forms.Label labelLanguage1;
		private ExtendedTextBox textBoxLanguage1;
		private System.Windows.Forms.Label labelLanguage2;
		private ExtendedTextBox textBoxLanguage2;
		private System.Windows.Forms.Label labelComment;
		private ExtendedTextBox textBoxComment;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonNewEntry;
		private System.Windows.Forms.Button buttonDeleteEntry;
		private System.Windows.Forms.Button buttonExtension;
		private System.Windows.Forms.Timer timerAutoSave;
		/// <summary>
		/// Owns the autosave timer created in InitializeComponent and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>The ID of the entry in the fields, null for a new one.</summary>
		private string CurrentID;

		/// <summary>
		/// The fields as they were loaded (_GetContent); input differing from it is not applied yet.
		/// </summary>
		private string LoadedContent;

		/// <summary>True while the page fills the fields itself.</summary>
		private bool Loading;

		/// <summary>
		/// Inside this class this field hides the inherited ParentForm property, so the code here
		/// reads the editor window passed to the constructor. That window also becomes the
		/// extension window's owner the first time the extension window is shown.
		/// </summary>
		private Form ParentForm;
		/// <summary>
		/// EDITOR[0] is read here for autosave, DISABLEWARNINGS and the extension window's
		/// settings.
		/// </summary>
		private CONFIGURATION Configuration;
		/// <summary>
		/// A GetFullName() of "" marks a page with no glossary loaded yet. Null means the glossary
		/// has already been released by Clear or Dispose.
		/// </summary>
		private Glossar glossar;

		/// <summary>The shortcuts of the editor window (FormEditMain.ProcessCmdKey).</summary>
		private static readonly Keys[] EditorShortcuts = new Keys[]
		{
			Keys.N | Keys.Control, Keys.O | Keys.Control, Keys.S | Keys.Control, Keys.S | Keys.Control | Keys.Shift,
			Keys.I | Keys.Control, Keys.I | Keys.Control | Keys.Shift, Keys.I | Keys.Control | Keys.Alt,
			Keys.E | Keys.Control, Keys.G | Keys.Control, Keys.O | Keys.Control | Keys.Alt,
			Keys.Q | Keys.Control, Keys.E | Keys.Control | Keys.Shift
		};

		public ControlEditPage(Form ParentForm, CONFIGURATION Configuration)
		{
			// Must run first, because the timer configured below is created there.
			InitializeComponent();

			this.ParentForm = ParentForm;
			this.Configuration = Configuration;
			this.glossar = new Glossar(ParentForm, Configuration);
			// Created without an owner; SetExtendedWindowVisibility sets the owner when the window
			// is first shown.
			this.formEditExtension = new FormEditExtension();
			// Autosave every AUTOSAVE_TIME minutes, when the options ask for it.
			if (Configuration.EDITOR[0].AUTOSAVE && Configuration.EDITOR[0].AUTOSAVE_TIME > 0)
			{
				// Interval is in milliseconds. For example, AUTOSAVE_TIME 5 gives 5 * 60000 =
				// 300000 ms.
				this.timerAutoSave.Interval = Configuration.EDITOR[0].AUTOSAVE_TIME * 60000;
				this.timerAutoSave.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (this.glossar != null)
				{
					this.glossar.Dispose();
					// Set to null so that later handlers, such as the timer tick, see that no
					// glossary is present.
					this.glossar = null;
				}
				if (this.formEditExtension != null)
				{
					this.formEditExtension.Dispose();
				}
				this.timerAutoSave.Enabled = false;
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Adding listViewEntries to Controls before the two panels matters. The control added
		/// first is docked last, so the Fill list gets whatever space remains after the Top and
		/// Left panels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listViewEntries = new System.Windows.Forms.ListView();
			this.panelThemes = new System.Windows.Forms.Panel();
			this.labelThemes = new System.Windows.Forms.Label();
			this.checkedListBoxThemes = new System.Windows.Forms.CheckedListBox();
			this.textBoxTheme = new System.Windows.Forms.TextBox();
			this.buttonAddTheme = new System.Windows.Forms.Button();
			this.buttonRenameTheme = new System.Windows.Forms.Button();
			this.buttonDeleteTheme = new System.Windows.Forms.Button();
			this.panelEntry = new System.Windows.Forms.Panel();
			this.labelTheme = new System.Windows.Forms.Label();
			this.comboBoxTheme = new System.Windows.Forms.ComboBox();
			this.labelLanguage1 = new System.Windows.Forms.Label();
			this.textBoxLanguage1 = new ExtendedTextBox();
			this.labelLanguage2 = new System.Windows.Forms.Label();
			this.textBoxLanguage2 = new ExtendedTextBox();
			this.labelComment = new System.Windows.Forms.Label();
			this.textBoxComment = new ExtendedTextBox();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonNewEntry = new System.Windows.Forms.Button();
			this.buttonDeleteEntry = new System.Windows.Forms.Button();
			this.buttonExtension = new System.Windows.Forms.Button();
			this.timerAutoSave = new System.Windows.Forms.Timer(this.components);
			this.panelThemes.SuspendLayout();
			this.panelEntry.SuspendLayout();
			this.columnHeaderTheme = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLanguage1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLanguage2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderComment = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listViewEntries
			// 
			this.listViewEntries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderTheme,
			this.columnHeaderLanguage1,
			this.columnHeaderLanguage2,
			this.columnHeaderComment});
			this.listViewEntries.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewEntries.FullRowSelect = true;
			this.listViewEntries.HideSelection = false;
			this.listViewEntries.Name = "listViewEntries";
			this.listViewEntries.TabIndex = 0;
			this.listViewEntries.UseCompatibleStateImageBehavior = false;
			this.listViewEntries.MultiSelect = false;
			this.listViewEntries.View = System.Windows.Forms.View.Details;
			this.listViewEntries.SelectedIndexChanged += new System.EventHandler(this.listViewEntries_SelectedIndexChanged);
			// 
			// columnHeaderTheme
			// 
			this.columnHeaderTheme.Text = "Kapitel";
			this.columnHeaderTheme.Width = 120;
			// 
			// columnHeaderLanguage1
			// 
			this.columnHeaderLanguage1.Text = "Sprache 1";
			this.columnHeaderLanguage1.Width = 200;
			// 
			// columnHeaderLanguage2
			// 
			this.columnHeaderLanguage2.Text = "Sprache 2";
			this.columnHeaderLanguage2.Width = 200;
			// 
			// columnHeaderComment
			// 
			this.columnHeaderComment.Text = "Kommentar";
			this.columnHeaderComment.Width = 200;
			// 
			// panelThemes
			// 
			this.panelThemes.Controls.Add(this.labelThemes);
			this.panelThemes.Controls.Add(this.checkedListBoxThemes);
			this.panelThemes.Controls.Add(this.textBoxTheme);
			this.panelThemes.Controls.Add(this.buttonAddTheme);
			this.panelThemes.Controls.Add(this.buttonRenameTheme);
			this.panelThemes.Controls.Add(this.buttonDeleteTheme);
			this.panelThemes.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelThemes.Name = "panelThemes";
			this.panelThemes.Size = new System.Drawing.Size(214, 300);
			this.panelThemes.TabIndex = 1;
			// 
			// labelThemes
			// 
			this.labelThemes.Location = new System.Drawing.Point(4, 4);
			this.labelThemes.Name = "labelThemes";
			this.labelThemes.Size = new System.Drawing.Size(206, 16);
			this.labelThemes.TabIndex = 0;
			this.labelThemes.Text = "Kapitel (angehakt: angezeigt)";
			// 
			// checkedListBoxThemes
			// 
			this.checkedListBoxThemes.Location = new System.Drawing.Point(4, 74);
			this.checkedListBoxThemes.Name = "checkedListBoxThemes";
			this.checkedListBoxThemes.Size = new System.Drawing.Size(206, 220);
			this.checkedListBoxThemes.TabIndex = 1;
			this.checkedListBoxThemes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.checkedListBoxThemes.CheckOnClick = true;
			this.checkedListBoxThemes.IntegralHeight = false;
			this.checkedListBoxThemes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxThemes_ItemCheck);
			this.checkedListBoxThemes.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxThemes_SelectedIndexChanged);
			// 
			// textBoxTheme
			// 
			this.textBoxTheme.Location = new System.Drawing.Point(4, 22);
			this.textBoxTheme.Name = "textBoxTheme";
			this.textBoxTheme.Size = new System.Drawing.Size(206, 20);
			this.textBoxTheme.TabIndex = 2;
			// 
			// buttonAddTheme
			// 
			this.buttonAddTheme.Location = new System.Drawing.Point(4, 46);
			this.buttonAddTheme.Name = "buttonAddTheme";
			this.buttonAddTheme.Size = new System.Drawing.Size(50, 23);
			this.buttonAddTheme.TabIndex = 3;
			this.buttonAddTheme.Text = "Neu";
			this.buttonAddTheme.UseVisualStyleBackColor = true;
			this.buttonAddTheme.Click += new System.EventHandler(this.buttonAddTheme_Click);
			// 
			// buttonRenameTheme
			// 
			this.buttonRenameTheme.Location = new System.Drawing.Point(56, 46);
			this.buttonRenameTheme.Name = "buttonRenameTheme";
			this.buttonRenameTheme.Size = new System.Drawing.Size(86, 23);
			this.buttonRenameTheme.TabIndex = 4;
			this.buttonRenameTheme.Text = "Umbenennen";
			this.buttonRenameTheme.UseVisualStyleBackColor = true;
			this.buttonRenameTheme.Click += new System.EventHandler(this.buttonRenameTheme_Click);
			// 
			// buttonDeleteTheme
			// 
			this.buttonDeleteTheme.Location = new System.Drawing.Point(144, 46);
			this.buttonDeleteTheme.Name = "buttonDeleteTheme";
			this.buttonDeleteTheme.Size = new System.Drawing.Size(66, 23);
			this.buttonDeleteTheme.TabIndex = 5;
			this.buttonDeleteTheme.Text = "Löschen";
			this.buttonDeleteTheme.UseVisualStyleBackColor = true;
			this.buttonDeleteTheme.Click += new System.EventHandler(this.buttonDeleteTheme_Click);
			// 
			// panelEntry
			// 
			this.panelEntry.Controls.Add(this.labelTheme);
			this.panelEntry.Controls.Add(this.comboBoxTheme);
			this.panelEntry.Controls.Add(this.labelLanguage1);
			this.panelEntry.Controls.Add(this.textBoxLanguage1);
			this.panelEntry.Controls.Add(this.labelLanguage2);
			this.panelEntry.Controls.Add(this.textBoxLanguage2);
			this.panelEntry.Controls.Add(this.labelComment);
			this.panelEntry.Controls.Add(this.textBoxComment);
			this.panelEntry.Controls.Add(this.buttonApply);
			this.panelEntry.Controls.Add(this.buttonNewEntry);
			this.panelEntry.Controls.Add(this.buttonDeleteEntry);
			this.panelEntry.Controls.Add(this.buttonExtension);
			this.panelEntry.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEntry.Name = "panelEntry";
			this.panelEntry.Size = new System.Drawing.Size(600, 82);
			this.panelEntry.TabIndex = 2;
			// 
			// labelTheme
			// 
			this.labelTheme.Location = new System.Drawing.Point(4, 8);
			this.labelTheme.Name = "labelTheme";
			this.labelTheme.Size = new System.Drawing.Size(80, 16);
			this.labelTheme.TabIndex = 0;
			this.labelTheme.Text = "Kapitel:";
			// 
			// comboBoxTheme
			// 
			this.comboBoxTheme.Location = new System.Drawing.Point(88, 4);
			this.comboBoxTheme.Name = "comboBoxTheme";
			this.comboBoxTheme.Size = new System.Drawing.Size(180, 21);
			this.comboBoxTheme.TabIndex = 1;
			this.comboBoxTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// labelLanguage1
			// 
			this.labelLanguage1.Location = new System.Drawing.Point(4, 34);
			this.labelLanguage1.Name = "labelLanguage1";
			this.labelLanguage1.Size = new System.Drawing.Size(80, 16);
			this.labelLanguage1.TabIndex = 2;
			this.labelLanguage1.Text = "Sprache 1:";
			// 
			// textBoxLanguage1
			// 
			this.textBoxLanguage1.Location = new System.Drawing.Point(88, 30);
			this.textBoxLanguage1.Name = "textBoxLanguage1";
			this.textBoxLanguage1.Size = new System.Drawing.Size(220, 20);
			this.textBoxLanguage1.TabIndex = 3;
			// 
			// labelLanguage2
			// 
			this.labelLanguage2.Location = new System.Drawing.Point(316, 34);
			this.labelLanguage2.Name = "labelLanguage2";
			this.labelLanguage2.Size = new System.Drawing.Size(80, 16);
			this.labelLanguage2.TabIndex = 4;
			this.labelLanguage2.Text = "Sprache 2:";
			// 
			// textBoxLanguage2
			// 
			this.textBoxLanguage2.Location = new System.Drawing.Point(400, 30);
			this.textBoxLanguage2.Name = "textBoxLanguage2";
			this.textBoxLanguage2.Size = new System.Drawing.Size(220, 20);
			this.textBoxLanguage2.TabIndex = 5;
			// 
			// labelComment
			// 
			this.labelComment.Location = new System.Drawing.Point(4, 60);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(80, 16);
			this.labelComment.TabIndex = 6;
			this.labelComment.Text = "Kommentar:";
			// 
			// textBoxComment
			// 
			this.textBoxComment.Location = new System.Drawing.Point(88, 56);
			this.textBoxComment.Name = "textBoxComment";
			this.textBoxComment.Size = new System.Drawing.Size(532, 20);
			this.textBoxComment.TabIndex = 7;
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(280, 3);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(100, 23);
			this.buttonApply.TabIndex = 8;
			this.buttonApply.Text = "Übernehmen";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonNewEntry
			// 
			this.buttonNewEntry.Location = new System.Drawing.Point(386, 3);
			this.buttonNewEntry.Name = "buttonNewEntry";
			this.buttonNewEntry.Size = new System.Drawing.Size(100, 23);
			this.buttonNewEntry.TabIndex = 9;
			this.buttonNewEntry.Text = "Neuer Eintrag";
			this.buttonNewEntry.UseVisualStyleBackColor = true;
			this.buttonNewEntry.Click += new System.EventHandler(this.buttonNewEntry_Click);
			// 
			// buttonDeleteEntry
			// 
			this.buttonDeleteEntry.Location = new System.Drawing.Point(492, 3);
			this.buttonDeleteEntry.Name = "buttonDeleteEntry";
			this.buttonDeleteEntry.Size = new System.Drawing.Size(100, 23);
			this.buttonDeleteEntry.TabIndex = 10;
			this.buttonDeleteEntry.Text = "Eintrag löschen";
			this.buttonDeleteEntry.UseVisualStyleBackColor = true;
			this.buttonDeleteEntry.Click += new System.EventHandler(this.buttonDeleteEntry_Click);
			// 
			// buttonExtension
			// 
			this.buttonExtension.Location = new System.Drawing.Point(598, 3);
			this.buttonExtension.Name = "buttonExtension";
			this.buttonExtension.Size = new System.Drawing.Size(110, 23);
			this.buttonExtension.TabIndex = 11;
			this.buttonExtension.Text = "Erweiterungen...";
			this.buttonExtension.UseVisualStyleBackColor = true;
			this.buttonExtension.Click += new System.EventHandler(this.buttonExtension_Click);
			// 
			// timerAutoSave
			// 
			this.timerAutoSave.Tick += new System.EventHandler(this.timerAutoSave_Tick);
			// 
			// ControlEditPage
			// 
			this.Controls.Add(this.listViewEntries);
			this.Controls.Add(this.panelThemes);
			this.Controls.Add(this.panelEntry);
			this.Text = "Glossar";
			this.UseVisualStyleBackColor = true;
			this.panelThemes.ResumeLayout(false);
			this.panelThemes.PerformLayout();
			this.panelEntry.ResumeLayout(false);
			this.panelEntry.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The editor's shortcuts go to the editor window (SendShortcut), whichever control of the
		/// page has the focus; all other keys stay with the page.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// keyData must equal a listed value as a whole. Ctrl+Shift+S matches only its own
			// entry and not Ctrl+S, because every modifier bit takes part in the comparison.
			if (this.SendShortcut != null && Array.IndexOf(EditorShortcuts, keyData) >= 0)
			{
				this.SendShortcut(ref msg, keyData);
				// Returning true marks the key as handled, so it is not processed any further.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Shows the glossary's name in the tab, its chapters (all shown) and the entries of the
		/// shown chapters, and sets the entry fields to its languages.
		/// </summary>
		private void _ShowGlossar()
		{
			this.Text = this.glossar.GetFullName();
			// The column headers and field labels take the glossary's two language names.
			this.columnHeaderLanguage1.Text = this.glossar.GetLanguage1();
			this.columnHeaderLanguage2.Text = this.glossar.GetLanguage2();
			this.labelLanguage1.Text = this.glossar.GetLanguage1() + ":";
			this.labelLanguage2.Text = this.glossar.GetLanguage2() + ":";
			this.textBoxLanguage1.SetSettings(this.glossar.GetLanguage1(), null, this.Configuration);
			this.textBoxLanguage2.SetSettings(this.glossar.GetLanguage2(), null, this.Configuration);
			// The comment field gets both languages, so the symbols and corrections of either
			// language work there.
			this.textBoxComment.SetSettings(this.glossar.GetLanguage1(), this.glossar.GetLanguage2(), this.Configuration);
			this.formEditExtension.SetSettings(this.glossar.GetLanguage1(), this.glossar.GetLanguage2(), this.Configuration);
			// Must come before _ShowThemes, because that method checks each chapter by
			// IsThemeSelected.
			this.glossar.SelectAllThemes();
			this._ShowThemes(null);
			this._ShowEntries();
			// Runs last so that LoadedContent records the empty fields as the unchanged state.
			this._ClearEntry();
		}

		/// <summary>Fills the chapter list (checked: shown) and the chapter box of the fields.</summary>
		private void _ShowThemes(string SelectedTheme)
		{
			// Stops the ItemCheck and SelectedIndexChanged handlers that SetItemChecked and
			// SelectedItem would trigger. Without it they would rewrite the glossary's chapter
			// selection and the name field.
			this.Loading = true;
			// The field's chapter is read before Items.Clear() erases it.
			string theme = this.comboBoxTheme.Text;
			string[] themes = this.glossar.GetThemes();
			this.checkedListBoxThemes.Items.Clear();
			this.comboBoxTheme.Items.Clear();
			for (int i = 0; i < themes.Length; i++)
			{
				this.checkedListBoxThemes.Items.Add(themes[i]);
				this.checkedListBoxThemes.SetItemChecked(i, this.glossar.IsThemeSelected(themes[i]));
				this.comboBoxTheme.Items.Add(themes[i]);
			}
			this.checkedListBoxThemes.SelectedItem = SelectedTheme;
			// With no chapter given, the fields keep their previous chapter. If that chapter no
			// longer exists the selection stays at -1, and the next line falls back to the first
			// chapter.
			this.comboBoxTheme.SelectedItem = SelectedTheme != null ? SelectedTheme : theme;
			if (this.comboBoxTheme.SelectedIndex < 0 && this.comboBoxTheme.Items.Count > 0)
				this.comboBoxTheme.SelectedIndex = 0;
			this.Loading = false;
		}

		/// <summary>The entries of the shown chapters, in LANGUAGE1 order.</summary>
		private void _ShowEntries()
		{
			// Suspends redrawing until EndUpdate, so the list is not repainted once per added row.
			this.listViewEntries.BeginUpdate();
			// Clearing can fire SelectedIndexChanged with no selection, which the handler ignores
			// because it needs exactly one selected row.
			this.listViewEntries.Items.Clear();
			GLR1.ENTRYDataTable entries = this.glossar.GetSelectedThemesEntries();
			for (int i = 0; i < entries.Count; i++)
			{
				ListViewItem item = new ListViewItem(new string[] { entries[i].THEME, entries[i].LANGUAGE1, entries[i].LANGUAGE2, entries[i].COMMENT });
				// The ID is kept in Tag and read back in listViewEntries_SelectedIndexChanged to
				// load the entry.
				item.Tag = entries[i].ID;
				this.listViewEntries.Items.Add(item);
			}
			this.listViewEntries.EndUpdate();
		}

		/// <summary>Puts an entry into the fields and the extension window.</summary>
		private void _LoadEntry(string ID)
		{
			GLR1.ENTRYRow row = this.glossar.GetEntryRow(ID);
			// An unknown ID leaves the fields and CurrentID as they were.
			if (row == null)
				return;
			this.Loading = true;
			this.CurrentID = ID;
			this.comboBoxTheme.SelectedItem = row.THEME;
			this.textBoxLanguage1.Text = row.LANGUAGE1;
			this.textBoxLanguage2.Text = row.LANGUAGE2;
			this.textBoxComment.Text = row.COMMENT;
			this.formEditExtension.SetEntry(row.LANGUAGE1_EXTENSION, row.LANGUAGE1_EXTENSION_COMMENT, row.LANGUAGE2_EXTENSION, row.LANGUAGE2_EXTENSION_COMMENT, this.glossar.GetPicturePath(ID));
			// Taken after every field and the extension window are set, so the loaded values
			// themselves never count as unapplied input.
			this.LoadedContent = this._GetContent();
			this.Loading = false;
		}

		/// <summary>Empty fields for a new entry (the chapter stays).</summary>
		private void _ClearEntry()
		{
			this.Loading = true;
			this.CurrentID = null;
			// Clearing the selection can fire SelectedIndexChanged, which Loading silences.
			this.listViewEntries.SelectedItems.Clear();
			this.textBoxLanguage1.Text = "";
			this.textBoxLanguage2.Text = "";
			this.textBoxComment.Text = "";
			this.formEditExtension.SetEntry(null, null, null, null, null);
			// Resets the baseline to the empty fields, so a new entry counts as changed only after
			// typing.
			this.LoadedContent = this._GetContent();
			this.Loading = false;
		}

		/// <summary>The words, comment, extensions and picture choice in the fields.</summary>
		private string _GetContent()
		{
			string[] extension1 = this.formEditExtension.GetExtension(0);
			string[] extension2 = this.formEditExtension.GetExtension(1);
			// Joining the eight values lets one string comparison detect a change in any of them.
			// string.Join treats null elements as empty, so null and "" compare alike.
			return string.Join("\n", new string[] { this.textBoxLanguage1.Text, this.textBoxLanguage2.Text, this.textBoxComment.Text, extension1[0], extension1[1], extension2[0], extension2[1], this.formEditExtension.GetPicturePath() });
		}

		private void listViewEntries_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Deselecting a row also raises this event with zero selected items, and that case
			// loads nothing.
			if (!this.Loading && this.listViewEntries.SelectedItems.Count == 1)
				this._LoadEntry((string)this.listViewEntries.SelectedItems[0].Tag);
		}

		/// <summary>
		/// Applies the fields: a new entry is added (duplicates of the chapter go through the
		/// comparison dialog, the demo limit may refuse it), the selected one is changed.
		/// </summary>
		private void buttonApply_Click(object sender, EventArgs e)
		{
			// Does nothing while the page has no glossary.
			if (this.glossar == null || this.glossar.GetFullName() == "")
				return;
			if (this.comboBoxTheme.SelectedIndex < 0)
			{
				MessageBox.Show("Bitte legen Sie zuerst ein Kapitel an und wählen Sie es aus.", "Eintrag übernehmen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The check uses trimmed text, but the untrimmed text is what gets stored.
			if (this.textBoxLanguage1.Text.Trim() == "" || this.textBoxLanguage2.Text.Trim() == "")
			{
				MessageBox.Show("Bitte geben Sie das Wort in beiden Sprachen ein.", "Eintrag übernehmen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			string[] extension1 = this.formEditExtension.GetExtension(0);
			string[] extension2 = this.formEditExtension.GetExtension(1);
			string theme = (string)this.comboBoxTheme.SelectedItem;
			string ID;
			// A null CurrentID adds the fields as a new entry; otherwise the loaded entry is
			// changed.
			if (this.CurrentID == null)
				ID = this.glossar.AddEntry(theme, this.textBoxLanguage1.Text, extension1[0], this.textBoxLanguage2.Text, extension2[0], this.textBoxComment.Text, extension1[1], extension2[1], this.formEditExtension.GetPicturePath());
			else
				ID = this.glossar.EditEntry(this.CurrentID, theme, this.textBoxLanguage1.Text, extension1[0], this.textBoxLanguage2.Text, extension2[0], this.textBoxComment.Text, extension1[1], extension2[1], this.formEditExtension.GetPicturePath());
			// Refused (demo limit) or cancelled: the input stays.
			if (ID == null)
				return;
			// On success the list is rebuilt, and the fields are emptied for the next entry with
			// the chapter kept.
			this._ShowEntries();
			this._ClearEntry();
			this.textBoxLanguage1.Focus();
		}

		private void buttonNewEntry_Click(object sender, EventArgs e)
		{
			// The fields are emptied only if they hold no unapplied input or the user agrees to
			// drop it.
			if (this.AskForDiscardUnappliedContentAndContinue())
				this._ClearEntry();
		}

		private void buttonDeleteEntry_Click(object sender, EventArgs e)
		{
			// Does nothing when the fields hold a new entry.
			if (this.CurrentID == null)
				return;
			// Short-circuit: the confirmation appears only while warnings are enabled.
			if (!this.Configuration.EDITOR[0].DISABLEWARNINGS && MessageBox.Show("Möchten Sie den Eintrag '" + this.textBoxLanguage1.Text + "' wirklich löschen?", "Eintrag löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			this.glossar.DeleteEntry(this.CurrentID);
			this._ShowEntries();
			this._ClearEntry();
		}

		private void buttonExtension_Click(object sender, EventArgs e)
		{
			this.ShowOrHideExtendedWindow();
		}

		private void buttonAddTheme_Click(object sender, EventArgs e)
		{
			string theme = this.textBoxTheme.Text.Trim();
			// Every refusal, including a page without a glossary or AddTheme returning false,
			// shows the same message.
			if (this.glossar == null || this.glossar.GetFullName() == "" || !this.glossar.AddTheme(theme))
			{
				MessageBox.Show("Bitte geben Sie einen neuen Kapitelnamen ein, den es in diesem Glossar noch nicht gibt.", "Kapitel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// A new chapter is shown at once.
			string[] selected = this.glossar.GetSelectedThemes();
			// Appends the new chapter to the shown ones. For example, {"A","B"} plus "C" becomes
			// {"A","B","C"}.
			Array.Resize<string>(ref selected, selected.Length + 1);
			selected[selected.Length - 1] = theme;
			this.glossar.SelectThemes(selected);
			this.textBoxTheme.Text = "";
			// Passing the name selects the new chapter in both the list and the chapter box.
			this._ShowThemes(theme);
		}

		private void buttonRenameTheme_Click(object sender, EventArgs e)
		{
			// Uses the highlighted item, not the checked ones.
			string theme = (string)this.checkedListBoxThemes.SelectedItem;
			string newTheme = this.textBoxTheme.Text.Trim();
			if (theme == null || !this.glossar.RenameTheme(theme, newTheme))
			{
				MessageBox.Show("Bitte wählen Sie ein Kapitel aus und geben Sie einen neuen Namen ein, den es in diesem Glossar noch nicht gibt.", "Kapitel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			this.textBoxTheme.Text = "";
			// Selecting the new name keeps the renamed chapter selected. The entry list is rebuilt
			// because its chapter column shows the old name.
			this._ShowThemes(newTheme);
			this._ShowEntries();
		}

		private void buttonDeleteTheme_Click(object sender, EventArgs e)
		{
			string theme = (string)this.checkedListBoxThemes.SelectedItem;
			if (theme == null)
				return;
			// The entry count is read before the chapter is deleted.
			if (!this.Configuration.EDITOR[0].DISABLEWARNINGS && MessageBox.Show("Möchten Sie das Kapitel '" + theme + "' mit seinen " + this.glossar.GetThemeEntryCount(theme) + " Einträgen wirklich löschen?", "Kapitel löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			this.glossar.DeleteTheme(theme);
			// With null, the chapter box keeps its previous chapter if it still exists, and
			// otherwise moves to the first one.
			this._ShowThemes(null);
			this._ShowEntries();
			this._ClearEntry();
		}

		/// <summary>The selected chapter's name goes into the name field, for renaming.</summary>
		private void checkedListBoxThemes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while _ShowThemes sets the selection itself.
			if (!this.Loading && this.checkedListBoxThemes.SelectedItem != null)
				this.textBoxTheme.Text = (string)this.checkedListBoxThemes.SelectedItem;
		}

		/// <summary>Checking a chapter shows its entries, unchecking hides them.</summary>
		private void checkedListBoxThemes_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (this.Loading)
				return;
			// ItemCheck comes before the change, so the new state is taken from e.
			System.Collections.Generic.List<string> selected = new System.Collections.Generic.List<string>();
			for (int i = 0; i < this.checkedListBoxThemes.Items.Count; i++)
			{
				// Example: A and C are checked and the user unchecks C (e.Index 2, NewValue
				// Unchecked). GetItemChecked(2) would still report true, but e is used instead, so
				// the selection becomes {A}.
				if ((i == e.Index) ? (e.NewValue == CheckState.Checked) : this.checkedListBoxThemes.GetItemChecked(i))
					selected.Add((string)this.checkedListBoxThemes.Items[i]);
			}
			this.glossar.SelectThemes(selected.ToArray());
			this._ShowEntries();
		}

		/// <summary>Saves a changed glossary every EDITOR.AUTOSAVE_TIME minutes.</summary>
		private void timerAutoSave_Tick(object sender, EventArgs e)
		{
			// Saves only when a glossary is loaded and has unsaved changes.
			if (this.glossar != null && this.glossar.GetFullName() != "" && this.glossar.IsChanged())
				this.glossar.Save();
		}

		/// <summary>A new glossary with the settings the user gives. false if cancelled.</summary>
		public bool New()
		{
			// When cancelled, the page keeps showing what it showed before.
			if (!this.glossar.New())
				return false;
			this._ShowGlossar();
			return true;
		}

		/// <summary>Opens a glossary the user picks. false if cancelled or failed.</summary>
		public bool Open()
		{
			if (!this.glossar.Open())
				return false;
			this._ShowGlossar();
			return true;
		}

		public bool Save()
		{
			return this.glossar.Save();
		}

		/// <summary>Shows the glossary's settings; true if they were applied.</summary>
		public bool ChangeGlossarSettings()
		{
			// On false the page is not refreshed.
			if (!this.glossar.ChangeSettings())
				return false;
			this._ShowGlossar();
			return true;
		}

		/// <summary>
		/// Releases the glossary (and its lock), empties the page and takes it out of the editor's
		/// tabs.
		/// </summary>
		public bool Clear()
		{
			if (this.glossar != null)
			{
				this.glossar.Dispose();
				this.glossar = null;
			}
			this.listViewEntries.Items.Clear();
			// Stopped so that no tick runs after the glossary has been released.
			this.timerAutoSave.Enabled = false;
			// Hides the extension window, which saves the user settings if it was visible.
			this.SetExtendedWindowVisibility(false);
			if (this.Parent is TabControl)
			{
				// Mono fails to take out the page that holds the focus (its tab control reads the
				// old selection), so the tab control takes the focus first. When the selected page
				// goes and the index stays, Mono does not show the page now at that index.
				TabControl tabControl = (TabControl)this.Parent;
				tabControl.Focus();
				tabControl.TabPages.Remove(this);
				if (tabControl.SelectedTab != null)
					tabControl.SelectedTab.Show();
			}
			// Returns true in every case.
			return true;
		}

		/// <summary>
		/// Asks whether a changed glossary is to be saved before the page closes. false if the user
		/// cancels (or the save fails); true without asking for an unchanged or empty page.
		/// </summary>
		public bool AskForSaveIfChangedAndContinue()
		{
			// No question is asked for a page that has no glossary or has no unsaved changes.
			if (this.glossar == null || this.glossar.GetFullName() == "" || !this.glossar.IsChanged())
				return true;
			switch (MessageBox.Show("Das Glossar '" + this.glossar.GetFullName() + "' wurde geändert.\r\nMöchten Sie die Änderungen speichern?", "Glossar speichern", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					// Returns the result of Save, so a failed save stops the page from closing.
					return this.Save();
				case DialogResult.No:
					return true;
				// Cancel, or closing the dialog, keeps the page open.
				default:
					return false;
			}
		}

		/// <summary>
		/// Asks before input that was typed but not applied ("Übernehmen") is dropped, unless
		/// EDITOR.DISABLEWARNINGS. false if the user keeps it.
		/// </summary>
		public bool AskForDiscardUnappliedContentAndContinue()
		{
			// LoadedContent is still null before the first _ShowGlossar, so a fresh page never
			// asks.
			if (this.LoadedContent == null || this._GetContent() == this.LoadedContent || this.Configuration.EDITOR[0].DISABLEWARNINGS)
				return true;
			return MessageBox.Show("Der Eintrag '" + this.textBoxLanguage1.Text + "' wurde geändert, aber noch nicht übernommen.\r\nMöchten Sie die Eingaben verwerfen?", "Eingaben verwerfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// These getters use the glossar field directly, so they need a page that has not been
		/// cleared.
		/// </summary>
		public string GetFullGlossarName()
		{
			return this.glossar.GetFullName();
		}

		public string GetGlossarTitle()
		{
			return this.glossar.GetTitle();
		}

		public string GetGlossarLanguage1()
		{
			return this.glossar.GetLanguage1();
		}

		public string GetGlossarLanguage2()
		{
			return this.glossar.GetLanguage2();
		}
	}
}
