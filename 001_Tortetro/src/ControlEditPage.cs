using System;
using System.Drawing;
using System.Net;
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

		public event SendShortcutHandler SendShortcut;

		private System.Windows.Forms.ListView listViewEntries;
		private System.Windows.Forms.ColumnHeader columnHeaderTheme;
		private System.Windows.Forms.ColumnHeader columnHeaderLanguage1;
		private System.Windows.Forms.ColumnHeader columnHeaderLanguage2;
		private System.Windows.Forms.ColumnHeader columnHeaderComment;
		private System.ComponentModel.Container components = null;

		private Form ParentForm;
		private CONFIGURATION Configuration;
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
			InitializeComponent();

			this.ParentForm = ParentForm;
			this.Configuration = Configuration;
			this.glossar = new Glossar(ParentForm, Configuration);
			this.formEditExtension = new FormEditExtension();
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
					this.glossar = null;
				}
				if (this.formEditExtension != null)
				{
					this.formEditExtension.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.listViewEntries = new System.Windows.Forms.ListView();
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
			this.listViewEntries.View = System.Windows.Forms.View.Details;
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
			// ControlEditPage
			// 
			this.Controls.Add(this.listViewEntries);
			this.Text = "Glossar";
			this.UseVisualStyleBackColor = true;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The editor's shortcuts go to the editor window (SendShortcut), whichever control of the
		/// page has the focus; all other keys stay with the page.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (this.SendShortcut != null && Array.IndexOf(EditorShortcuts, keyData) >= 0)
			{
				this.SendShortcut(ref msg, keyData);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>Shows the glossary's name in the tab and its entries in the list.</summary>
		private void _ShowGlossar()
		{
			this.Text = this.glossar.GetFullName();
			this.columnHeaderLanguage1.Text = this.glossar.GetLanguage1();
			this.columnHeaderLanguage2.Text = this.glossar.GetLanguage2();
			this.listViewEntries.BeginUpdate();
			this.listViewEntries.Items.Clear();
			GLR1.ENTRYDataTable entries = this.glossar.GetEntries();
			for (int i = 0; i < entries.Count; i++)
			{
				// Terms and comments are stored HTML-encoded.
				this.listViewEntries.Items.Add(new ListViewItem(new string[] { entries[i].THEME, WebUtility.HtmlDecode(entries[i].LANGUAGE1), WebUtility.HtmlDecode(entries[i].LANGUAGE2), WebUtility.HtmlDecode(entries[i].COMMENT) }));
			}
			this.listViewEntries.EndUpdate();
		}

		/// <summary>A new glossary with the settings the user gives. false if cancelled.</summary>
		public bool New()
		{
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
			if (this.Parent is TabControl)
			{
				// Mono fails to take out the page that holds the focus (its tab control reads the
				// old selection), so the tab control takes the focus first.
				this.Parent.Focus();
				((TabControl)this.Parent).TabPages.Remove(this);
			}
			return true;
		}

		/// <summary>
		/// Asks whether a changed glossary is to be saved before the page closes. false if the user
		/// cancels (or the save fails); true without asking for an unchanged or empty page.
		/// </summary>
		public bool AskForSaveIfChangedAndContinue()
		{
			if (this.glossar == null || this.glossar.GetFullName() == "" || !this.glossar.IsChanged())
				return true;
			switch (MessageBox.Show("Das Glossar '" + this.glossar.GetFullName() + "' wurde geändert.\r\nMöchten Sie die Änderungen speichern?", "Glossar speichern", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return this.Save();
				case DialogResult.No:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Asks before input that was typed but not applied is dropped. The page has no input
		/// fields yet (they come with the entry editing), so there is nothing to ask.
		/// </summary>
		public bool AskForDiscardUnappliedContentAndContinue()
		{
			return true;
		}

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
