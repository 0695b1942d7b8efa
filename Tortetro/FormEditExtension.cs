/*
 * Edits two marker/word/comment grids and one picture in a tool window, and turns them into and
 * out of the CRLF text the glossary stores. SetEntry fills the grids and resets the picture state,
 * while GetExtension and GetPicturePath read the edits back. PicturePath moves from NO_CHANGE to a
 * chosen file or DELETE through the two buttons. Closing by the user only hides the window. Once
 * SetSettings has handed over the configuration, every move or resize of the visible, normal
 * window is written into the EDITOR row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// The extension window of a glossary page: the synonyms ("="), antonyms ("!") and other
	/// variants ("?") of both words, one a line with its comment, and the entry's picture. The
	/// page reads the lists as the CRLF lists the glossary stores (GetExtension) and the picture
	/// as a file, "DELETE" or "NO_CHANGE" (GetPicturePath). Its place and size are kept in
	/// EDITOR.EXTWINPOSX/Y/WIDTH/HEIGHT.
	/// </summary>
	public partial class FormEditExtension : System.Windows.Forms.Form
	{
		/// <summary>True while the window is hidden because another tab was selected.</summary>
		public bool HiddenByTabSelect;

		private System.Windows.Forms.GroupBox groupBoxLanguage1;
		private System.Windows.Forms.GroupBox groupBoxLanguage2;
		private System.Windows.Forms.GroupBox groupBoxPicture;
		private System.Windows.Forms.DataGridView dataGridViewLanguage1;
		private System.Windows.Forms.DataGridView dataGridViewLanguage2;
		private System.Windows.Forms.PictureBox pictureBoxPicture;
		private System.Windows.Forms.Button buttonAddPicture;
		private System.Windows.Forms.Button buttonDeletePicture;
		private System.Windows.Forms.OpenFileDialog openFileDialogPicture;
		private System.ComponentModel.Container components = null;

		/// <summary>The kinds of an extension line: synonym, antonym, other.</summary>
		private static readonly string ExtensionMarkers = "=!?";

		private CONFIGURATION Configuration;
		private string PicturePath;

		public FormEditExtension()
		{
			InitializeComponent();
			this.HiddenByTabSelect = false;
			this.PicturePath = "NO_CHANGE";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (this.pictureBoxPicture.Image != null)
					this.pictureBoxPicture.Image.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Both grids share this layout: GetExtension and _FillGrid rely on column 0 for the
		/// marker, 1 for the word and 2 for the comment, and MaxInputLength 1 keeps the marker to
		/// one character.
		/// </summary>
		private System.Windows.Forms.DataGridView _NewGrid(string Name)
		{
			System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView();
			System.Windows.Forms.DataGridViewTextBoxColumn columnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			columnType.HeaderText = "Art (= ! ?)";
			columnType.MaxInputLength = 1;
			columnType.ToolTipText = "= Synonym, ! Antonym, ? Sonstiges";
			columnType.Width = 70;
			System.Windows.Forms.DataGridViewTextBoxColumn columnEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
			columnEntry.HeaderText = "Wort";
			columnEntry.Width = 130;
			System.Windows.Forms.DataGridViewTextBoxColumn columnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			columnComment.HeaderText = "Kommentar";
			columnComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { columnType, columnEntry, columnComment });
			grid.Dock = System.Windows.Forms.DockStyle.Fill;
			grid.Name = Name;
			grid.RowHeadersVisible = false;
			return grid;
		}

		private void InitializeComponent()
		{
			this.groupBoxLanguage1 = new System.Windows.Forms.GroupBox();
			this.groupBoxLanguage2 = new System.Windows.Forms.GroupBox();
			this.groupBoxPicture = new System.Windows.Forms.GroupBox();
			this.dataGridViewLanguage1 = this._NewGrid("dataGridViewLanguage1");
			this.dataGridViewLanguage2 = this._NewGrid("dataGridViewLanguage2");
			this.pictureBoxPicture = new System.Windows.Forms.PictureBox();
			this.buttonAddPicture = new System.Windows.Forms.Button();
			this.buttonDeletePicture = new System.Windows.Forms.Button();
			this.openFileDialogPicture = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// groupBoxLanguage1
			// 
			this.groupBoxLanguage1.Controls.Add(this.dataGridViewLanguage1);
			this.groupBoxLanguage1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxLanguage1.Name = "groupBoxLanguage1";
			this.groupBoxLanguage1.Size = new System.Drawing.Size(400, 130);
			this.groupBoxLanguage1.TabIndex = 0;
			this.groupBoxLanguage1.TabStop = false;
			this.groupBoxLanguage1.Text = "Sprache 1";
			// 
			// groupBoxLanguage2
			// 
			this.groupBoxLanguage2.Controls.Add(this.dataGridViewLanguage2);
			this.groupBoxLanguage2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxLanguage2.Name = "groupBoxLanguage2";
			this.groupBoxLanguage2.Size = new System.Drawing.Size(400, 130);
			this.groupBoxLanguage2.TabIndex = 1;
			this.groupBoxLanguage2.TabStop = false;
			this.groupBoxLanguage2.Text = "Sprache 2";
			// 
			// groupBoxPicture
			// 
			this.groupBoxPicture.Controls.Add(this.pictureBoxPicture);
			this.groupBoxPicture.Controls.Add(this.buttonAddPicture);
			this.groupBoxPicture.Controls.Add(this.buttonDeletePicture);
			this.groupBoxPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxPicture.Location = new System.Drawing.Point(0, 260);
			this.groupBoxPicture.Name = "groupBoxPicture";
			this.groupBoxPicture.Size = new System.Drawing.Size(400, 120);
			this.groupBoxPicture.TabIndex = 2;
			this.groupBoxPicture.TabStop = false;
			this.groupBoxPicture.Text = "Bild";
			// 
			// pictureBoxPicture
			// 
			this.pictureBoxPicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBoxPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxPicture.Location = new System.Drawing.Point(8, 18);
			this.pictureBoxPicture.Name = "pictureBoxPicture";
			this.pictureBoxPicture.Size = new System.Drawing.Size(290, 90);
			this.pictureBoxPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxPicture.TabStop = false;
			// 
			// buttonAddPicture
			// 
			this.buttonAddPicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonAddPicture.Location = new System.Drawing.Point(306, 18);
			this.buttonAddPicture.Name = "buttonAddPicture";
			this.buttonAddPicture.Size = new System.Drawing.Size(86, 23);
			this.buttonAddPicture.TabIndex = 0;
			this.buttonAddPicture.Text = "Bild wählen...";
			this.buttonAddPicture.UseVisualStyleBackColor = true;
			this.buttonAddPicture.Click += new System.EventHandler(this.buttonAddPicture_Click);
			// 
			// buttonDeletePicture
			// 
			this.buttonDeletePicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonDeletePicture.Location = new System.Drawing.Point(306, 47);
			this.buttonDeletePicture.Name = "buttonDeletePicture";
			this.buttonDeletePicture.Size = new System.Drawing.Size(86, 23);
			this.buttonDeletePicture.TabIndex = 1;
			this.buttonDeletePicture.Text = "Bild entfernen";
			this.buttonDeletePicture.UseVisualStyleBackColor = true;
			this.buttonDeletePicture.Click += new System.EventHandler(this.buttonDeletePicture_Click);
			// 
			// openFileDialogPicture
			// 
			this.openFileDialogPicture.Filter = "Bilder (*.jpg;*.jpeg;*.png;*.gif;*.bmp)|*.jpg;*.jpeg;*.png;*.gif;*.bmp|Alle Dateien (*.*)|*.*";
			this.openFileDialogPicture.Title = "Bild wählen";
			// 
			// FormEditExtension
			// 
			this.ClientSize = new System.Drawing.Size(400, 380);
			this.Controls.Add(this.groupBoxPicture);
			this.Controls.Add(this.groupBoxLanguage2);
			this.Controls.Add(this.groupBoxLanguage1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FormEditExtension";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
			this.Text = "Erweiterungen und Bild";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditExtension_FormClosing);
			this.LocationChanged += new System.EventHandler(this.FormEditExtension_LocationOrSizeChanged);
			this.SizeChanged += new System.EventHandler(this.FormEditExtension_LocationOrSizeChanged);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Sets the languages of the glossary and takes the window's place and size from
		/// EDITOR.EXTWINPOSX/Y/WIDTH/HEIGHT (-1: where the window would be anyway).
		/// </summary>
		public void SetSettings(string Language1, string Language2, CONFIGURATION Configuration)
		{
			// Configuration stays null while Location and Size are set, because each assignment
			// raises LocationChanged or SizeChanged; with a visible window the handler would
			// otherwise write the old size into EXTWINWIDTH/HEIGHT before the stored size is
			// applied.
			this.Configuration = null;
			this.groupBoxLanguage1.Text = Language1;
			this.groupBoxLanguage2.Text = Language2;
			// Takes the first EDITOR row, so the configuration needs at least one.
			CONFIGURATION.EDITORRow editor = Configuration.EDITOR[0];
			// Both coordinates must be 0 or more and both sizes above 0; otherwise the default
			// place or designer size stays.
			if (editor.EXTWINPOSX >= 0 && editor.EXTWINPOSY >= 0)
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = new Point(editor.EXTWINPOSX, editor.EXTWINPOSY);
			}
			if (editor.EXTWINWIDTH > 0 && editor.EXTWINHEIGHT > 0)
				this.Size = new Size(editor.EXTWINWIDTH, editor.EXTWINHEIGHT);
			this.Configuration = Configuration;
		}

		/// <summary>
		/// Shows the extensions (CRLF lists, first character the marker) and the picture of an
		/// entry; all null for a new one.
		/// </summary>
		public void SetEntry(string Language1Extension, string Language1ExtensionComment, string Language2Extension, string Language2ExtensionComment, string PicturePath)
		{
			_FillGrid(this.dataGridViewLanguage1, Language1Extension, Language1ExtensionComment);
			_FillGrid(this.dataGridViewLanguage2, Language2Extension, Language2ExtensionComment);
			// A picture that cannot be loaded leaves the box empty, since _ShowPicture clears it
			// before loading, and is not reported.
			try
			{
				this._ShowPicture(PicturePath);
			}
			catch (Exception)
			{
			}
			// Reset after showing, so merely displaying the stored picture does not count as a
			// change.
			this.PicturePath = "NO_CHANGE";
		}

		/// <summary>
		/// The extensions of a language (0 or 1) as the glossary stores them: [0] the lines,
		/// each its marker and the word, [1] the comments line by line; null where there is none.
		/// </summary>
		public string[] GetExtension(int LanguageIndex)
		{
			DataGridView grid = (LanguageIndex == 0) ? this.dataGridViewLanguage1 : this.dataGridViewLanguage2;
			string extension = null, comment = null;
			bool hasComment = false;
			// A cell still being typed in counts too.
			grid.EndEdit();
			foreach (DataGridViewRow row in grid.Rows)
			{
				if (row.IsNewRow)
					continue;
				string entry = Convert.ToString(row.Cells[1].Value);
				// Rows without a word are left out together with their type and comment; empty
				// cells read as "" through Convert.ToString.
				if (entry.Length == 0)
					continue;
				string type = Convert.ToString(row.Cells[0].Value);
				// Without a known marker the line is a synonym.
				string line = (type.Length == 1 && ExtensionMarkers.Contains(type) ? type : "=") + entry;
				string lineComment = Convert.ToString(row.Cells[2].Value);
				hasComment = hasComment || lineComment.Length > 0;
				extension = (extension == null) ? line : extension + "\r\n" + line;
				// A comment is appended for every kept line, even an empty one, so the n-th
				// comment line belongs to the n-th extension line. Example: rows (!, hot, ) and
				// (x, warm, mild) give "!hot\r\n=warm" and "\r\nmild".
				comment = (comment == null) ? lineComment : comment + "\r\n" + lineComment;
			}
			return new string[] { extension, hasComment ? comment : null };
		}

		/// <summary>The chosen picture file, "DELETE" if removed, "NO_CHANGE" if untouched.</summary>
		public string GetPicturePath()
		{
			return this.PicturePath;
		}

		private static void _FillGrid(DataGridView Grid, string Extension, string ExtensionComment)
		{
			Grid.Rows.Clear();
			if (Extension == null)
				return;
			string[] separator = new string[] { "\r\n" };
			string[] lines = Extension.Split(separator, StringSplitOptions.None);
			string[] comments = (ExtensionComment ?? "").Split(separator, StringSplitOptions.None);
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Length == 0)
					continue;
				// Reverses GetExtension: the first character goes to the type column and the rest
				// to the word. Comments are taken by the line's own index, so skipped empty lines
				// keep the pairing.
				Grid.Rows.Add(lines[i].Substring(0, 1), lines[i].Substring(1), i < comments.Length ? comments[i] : "");
			}
		}

		private void _ShowPicture(string Path)
		{
			// The previous image is freed before the new one is loaded; if FromFile throws, the
			// box is left empty and the exception goes to the caller.
			if (this.pictureBoxPicture.Image != null)
				this.pictureBoxPicture.Image.Dispose();
			this.pictureBoxPicture.Image = null;
			if (Path == null)
				return;
			// A copy, so the file stays free to be replaced.
			using (Image image = Image.FromFile(Path))
				this.pictureBoxPicture.Image = new Bitmap(image);
		}

		private void buttonAddPicture_Click(object sender, EventArgs e)
		{
			Module1.OpenMultiPrintFiles();
			bool ok = this.openFileDialogPicture.ShowDialog(this) == DialogResult.OK;
			Module1.CloseMultiPrintFiles();
			if (!ok)
				return;
			try
			{
				this._ShowPicture(this.openFileDialogPicture.FileName);
			}
			catch (Exception)
			{
				MessageBox.Show("Die Datei '" + this.openFileDialogPicture.FileName + "' ist kein Bild.", "Bild wählen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The path is taken only after the picture has loaded, so a failed choice keeps the
			// earlier PicturePath.
			this.PicturePath = this.openFileDialogPicture.FileName;
		}

		private void buttonDeletePicture_Click(object sender, EventArgs e)
		{
			// No file is touched here; only the display is cleared and DELETE recorded.
			this._ShowPicture(null);
			this.PicturePath = "DELETE";
		}

		/// <summary>Closing by the user only hides the window; the page keeps it.</summary>
		private void FormEditExtension_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Other close reasons, such as the owner closing, go through, so the window can still
			// be disposed.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		private void FormEditExtension_LocationOrSizeChanged(object sender, EventArgs e)
		{
			// Hidden, minimized or maximized states are not stored, and nothing is saved before
			// SetSettings has set Configuration.
			if (this.Configuration == null || !this.Visible || this.WindowState != FormWindowState.Normal)
				return;
			this.Configuration.EDITOR[0].EXTWINPOSX = this.Location.X;
			this.Configuration.EDITOR[0].EXTWINPOSY = this.Location.Y;
			this.Configuration.EDITOR[0].EXTWINWIDTH = this.Size.Width;
			this.Configuration.EDITOR[0].EXTWINHEIGHT = this.Size.Height;
		}
	}
}
