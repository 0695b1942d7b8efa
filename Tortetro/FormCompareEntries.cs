/*
 * Shows the existing row and the new entry's values side by side as text and pictures, with the
 * action preselected from the caller's earlier choice. GetActionResult and IsSameActionForAll
 * report the choice, and pressing OK first runs _ApplyAction, which edits ExistingRow in place and
 * may fill bitmap. Cancel leaves the row untouched. Both picture boxes hold private copies made by
 * _LoadPicture, and bitmap is always a further new Bitmap, so it outlives this dialog's Dispose
 * and belongs to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// Compares an existing entry with a new one of the same words (Glossar._AddEntry) and
	/// lets the user choose: add as a new entry (0), overwrite the existing one (1) or merge both
	/// into it (3). For 1 and 3 the dialog writes the result into the existing row itself; for 3
	/// the merged picture is left in bitmap.
	/// </summary>
	public partial class FormCompareEntries : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Label labelInfo;
		protected System.Windows.Forms.GroupBox groupBoxExisting;
		protected System.Windows.Forms.GroupBox groupBoxNew;
		protected System.Windows.Forms.TextBox textBoxExisting;
		protected System.Windows.Forms.TextBox textBoxNew;
		protected System.Windows.Forms.PictureBox pictureBoxExisting;
		protected System.Windows.Forms.PictureBox pictureBoxNew;
		protected System.Windows.Forms.RadioButton radioButtonNew;
		protected System.Windows.Forms.RadioButton radioButtonOverwrite;
		protected System.Windows.Forms.RadioButton radioButtonMerge;
		protected System.Windows.Forms.CheckBox checkBoxSameActionForAll;
		protected System.Windows.Forms.Button buttonOk;
		protected System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>The merged picture (action 3), or null.</summary>
		public Bitmap bitmap;

		protected GLR1.ENTRYRow ExistingRow;
		protected string Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment, PicturePath, ExistingPicturePath;
		protected CONFIGURATION Configuration;

		public FormCompareEntries(GLR1.ENTRYRow ExistingRow, string ExistingPicturePath, string Theme, string Language1, string Language1Extension, string Language2, string Language2Extension, string Comment, string Language1ExtensionComment, string Language2ExtensionComment, string PicturePath, string ID, string HeadLanguage1, string HeadLanguage2, int CompareEntriesAction, bool Synchronized, CONFIGURATION Configuration)
		{
			InitializeComponent();

			this.ExistingRow = ExistingRow;
			this.ExistingPicturePath = ExistingPicturePath;
			this.Theme = Theme;
			this.Language1 = Language1;
			this.Language1Extension = Language1Extension;
			this.Language2 = Language2;
			this.Language2Extension = Language2Extension;
			this.Comment = Comment;
			this.Language1ExtensionComment = Language1ExtensionComment;
			this.Language2ExtensionComment = Language2ExtensionComment;
			this.PicturePath = PicturePath;
			this.Configuration = Configuration;
			this.bitmap = null;

			this.textBoxExisting.Text = _Describe(ExistingRow.THEME, ExistingRow.LANGUAGE1, ExistingRow.LANGUAGE1_EXTENSION, ExistingRow.LANGUAGE1_EXTENSION_COMMENT, ExistingRow.LANGUAGE2, ExistingRow.LANGUAGE2_EXTENSION, ExistingRow.LANGUAGE2_EXTENSION_COMMENT, ExistingRow.COMMENT, HeadLanguage1, HeadLanguage2);
			this.textBoxNew.Text = _Describe(Theme, Language1, Language1Extension, Language1ExtensionComment, Language2, Language2Extension, Language2ExtensionComment, Comment, HeadLanguage1, HeadLanguage2);
			this.pictureBoxExisting.Image = _LoadPicture(ExistingPicturePath);
			this.pictureBoxNew.Image = _LoadPicture(PicturePath);
			// Synchronized only changes the title; the choices and their effect stay the same.
			if (Synchronized)
				this.Text = "Einträge abgleichen";
			// Any action other than 0 or 3 preselects overwrite, so a stored 1, 4 or 5 all start
			// on that button.
			if (CompareEntriesAction == 0)
				this.radioButtonNew.Checked = true;
			else if (CompareEntriesAction == 3)
				this.radioButtonMerge.Checked = true;
			else
				this.radioButtonOverwrite.Checked = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// These images are the copies _LoadPicture made, so the dialog frees them; bitmap
				// is not touched here.
				if (this.pictureBoxExisting.Image != null)
					this.pictureBoxExisting.Image.Dispose();
				if (this.pictureBoxNew.Image != null)
					this.pictureBoxNew.Image.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.labelInfo = new System.Windows.Forms.Label();
			this.groupBoxExisting = new System.Windows.Forms.GroupBox();
			this.groupBoxNew = new System.Windows.Forms.GroupBox();
			this.textBoxExisting = new System.Windows.Forms.TextBox();
			this.textBoxNew = new System.Windows.Forms.TextBox();
			this.pictureBoxExisting = new System.Windows.Forms.PictureBox();
			this.pictureBoxNew = new System.Windows.Forms.PictureBox();
			this.radioButtonNew = new System.Windows.Forms.RadioButton();
			this.radioButtonOverwrite = new System.Windows.Forms.RadioButton();
			this.radioButtonMerge = new System.Windows.Forms.RadioButton();
			this.checkBoxSameActionForAll = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxExisting.SuspendLayout();
			this.groupBoxNew.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(12, 9);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(520, 30);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "In diesem Kapitel gibt es bereits einen Eintrag mit diesen Wörtern. Wie soll der neue Eintrag übernommen werden?";
			// 
			// groupBoxExisting
			// 
			this.groupBoxExisting.Controls.Add(this.textBoxExisting);
			this.groupBoxExisting.Controls.Add(this.pictureBoxExisting);
			this.groupBoxExisting.Location = new System.Drawing.Point(12, 42);
			this.groupBoxExisting.Name = "groupBoxExisting";
			this.groupBoxExisting.Size = new System.Drawing.Size(255, 250);
			this.groupBoxExisting.TabIndex = 1;
			this.groupBoxExisting.TabStop = false;
			this.groupBoxExisting.Text = "Vorhandener Eintrag";
			// 
			// textBoxExisting
			// 
			this.textBoxExisting.Location = new System.Drawing.Point(8, 18);
			this.textBoxExisting.Multiline = true;
			this.textBoxExisting.Name = "textBoxExisting";
			this.textBoxExisting.ReadOnly = true;
			this.textBoxExisting.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxExisting.Size = new System.Drawing.Size(239, 140);
			this.textBoxExisting.TabIndex = 0;
			this.textBoxExisting.TabStop = false;
			// 
			// pictureBoxExisting
			// 
			this.pictureBoxExisting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExisting.Location = new System.Drawing.Point(8, 164);
			this.pictureBoxExisting.Name = "pictureBoxExisting";
			this.pictureBoxExisting.Size = new System.Drawing.Size(239, 78);
			this.pictureBoxExisting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExisting.TabStop = false;
			// 
			// groupBoxNew
			// 
			this.groupBoxNew.Controls.Add(this.textBoxNew);
			this.groupBoxNew.Controls.Add(this.pictureBoxNew);
			this.groupBoxNew.Location = new System.Drawing.Point(277, 42);
			this.groupBoxNew.Name = "groupBoxNew";
			this.groupBoxNew.Size = new System.Drawing.Size(255, 250);
			this.groupBoxNew.TabIndex = 2;
			this.groupBoxNew.TabStop = false;
			this.groupBoxNew.Text = "Neuer Eintrag";
			// 
			// textBoxNew
			// 
			this.textBoxNew.Location = new System.Drawing.Point(8, 18);
			this.textBoxNew.Multiline = true;
			this.textBoxNew.Name = "textBoxNew";
			this.textBoxNew.ReadOnly = true;
			this.textBoxNew.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxNew.Size = new System.Drawing.Size(239, 140);
			this.textBoxNew.TabIndex = 0;
			this.textBoxNew.TabStop = false;
			// 
			// pictureBoxNew
			// 
			this.pictureBoxNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxNew.Location = new System.Drawing.Point(8, 164);
			this.pictureBoxNew.Name = "pictureBoxNew";
			this.pictureBoxNew.Size = new System.Drawing.Size(239, 78);
			this.pictureBoxNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxNew.TabStop = false;
			// 
			// radioButtonNew
			// 
			this.radioButtonNew.Location = new System.Drawing.Point(20, 300);
			this.radioButtonNew.Name = "radioButtonNew";
			this.radioButtonNew.Size = new System.Drawing.Size(500, 20);
			this.radioButtonNew.TabIndex = 3;
			this.radioButtonNew.Text = "Als neuen Eintrag hinzufügen";
			// 
			// radioButtonOverwrite
			// 
			this.radioButtonOverwrite.Location = new System.Drawing.Point(20, 322);
			this.radioButtonOverwrite.Name = "radioButtonOverwrite";
			this.radioButtonOverwrite.Size = new System.Drawing.Size(500, 20);
			this.radioButtonOverwrite.TabIndex = 4;
			this.radioButtonOverwrite.Text = "Vorhandenen Eintrag überschreiben";
			// 
			// radioButtonMerge
			// 
			this.radioButtonMerge.Location = new System.Drawing.Point(20, 344);
			this.radioButtonMerge.Name = "radioButtonMerge";
			this.radioButtonMerge.Size = new System.Drawing.Size(500, 20);
			this.radioButtonMerge.TabIndex = 5;
			this.radioButtonMerge.Text = "Einträge zusammenführen";
			// 
			// checkBoxSameActionForAll
			// 
			this.checkBoxSameActionForAll.Location = new System.Drawing.Point(20, 372);
			this.checkBoxSameActionForAll.Name = "checkBoxSameActionForAll";
			this.checkBoxSameActionForAll.Size = new System.Drawing.Size(500, 20);
			this.checkBoxSameActionForAll.TabIndex = 6;
			this.checkBoxSameActionForAll.Text = "Diese Aktion für alle weiteren gleichen Einträge ausführen";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(376, 402);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 7;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(457, 402);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormCompareEntries
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(544, 437);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.groupBoxExisting);
			this.Controls.Add(this.groupBoxNew);
			this.Controls.Add(this.radioButtonNew);
			this.Controls.Add(this.radioButtonOverwrite);
			this.Controls.Add(this.radioButtonMerge);
			this.Controls.Add(this.checkBoxSameActionForAll);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCompareEntries";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Einträge vergleichen";
			this.groupBoxExisting.ResumeLayout(false);
			this.groupBoxExisting.PerformLayout();
			this.groupBoxNew.ResumeLayout(false);
			this.groupBoxNew.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		public bool IsSameActionForAll()
		{
			return this.checkBoxSameActionForAll.Checked;
		}

		/// <summary>0 add as new, 1 overwrite, 3 merge.</summary>
		public virtual int GetActionResult()
		{
			// Only 0, 1 and 3 come from the buttons; 4 and 5 can reach _ApplyAction only from a
			// derived class.
			if (this.radioButtonNew.Checked)
				return 0;
			if (this.radioButtonMerge.Checked)
				return 3;
			return 1;
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The row is changed before DialogResult is set, because setting it closes the modal
			// dialog; Cancel has its own DialogResult and never comes here.
			this._ApplyAction(this.GetActionResult());
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Writes the chosen result into the existing row: the new entry as it is (overwrite, 1
		/// and 4), or both joined (merge, 3 and 5): its theme and words stay, comments and
		/// extensions are joined, and both pictures make one. Adding (0) leaves the row.
		/// </summary>
		protected void _ApplyAction(int Action)
		{
			// Overwrite takes every field of the new entry, with empty strings becoming null;
			// words and comment also pass through Module1._DeleteStupidSpaces with the
			// configuration. Only 4 also hands back a copy of the new picture, so with 1 bitmap
			// stays null.
			if (Action == 1 || Action == 4)
			{
				this.ExistingRow.THEME = _NullIfEmpty(this.Theme);
				this.ExistingRow.LANGUAGE1 = Module1._DeleteStupidSpaces(_NullIfEmpty(this.Language1), this.Configuration);
				this.ExistingRow.LANGUAGE2 = Module1._DeleteStupidSpaces(_NullIfEmpty(this.Language2), this.Configuration);
				this.ExistingRow.LANGUAGE1_EXTENSION = _NullIfEmpty(this.Language1Extension);
				this.ExistingRow.LANGUAGE1_EXTENSION_COMMENT = _NullIfEmpty(this.Language1ExtensionComment);
				this.ExistingRow.LANGUAGE2_EXTENSION = _NullIfEmpty(this.Language2Extension);
				this.ExistingRow.LANGUAGE2_EXTENSION_COMMENT = _NullIfEmpty(this.Language2ExtensionComment);
				this.ExistingRow.COMMENT = Module1._DeleteStupidSpaces(_NullIfEmpty(this.Comment), this.Configuration);
				if (Action == 4 && this.pictureBoxNew.Image != null)
					this.bitmap = new Bitmap(this.pictureBoxNew.Image);
			}
			else if (Action == 3 || Action == 5)
			{
				// An empty existing comment takes the new one, a different non-empty new one is
				// appended after CRLF, and an equal or empty new one keeps the old text; e.g.
				// "alt" and "neu" give "alt\r\nneu", while "alt" and "alt" stay "alt".
				string existingComment = this.ExistingRow.COMMENT;
				string comment = existingComment;
				if (string.IsNullOrEmpty(existingComment))
					comment = this.Comment;
				else if (!string.IsNullOrEmpty(this.Comment) && this.Comment != existingComment)
					comment = existingComment + "\r\n" + this.Comment;
				this.ExistingRow.COMMENT = Module1._DeleteStupidSpaces(_NullIfEmpty(comment), this.Configuration);
				// Extensions and their comment lists are merged per language; theme and both words
				// of the row stay as they are.
				string[] merged = _MergeExtensions(this.ExistingRow.LANGUAGE1_EXTENSION, this.ExistingRow.LANGUAGE1_EXTENSION_COMMENT, this.Language1Extension, this.Language1ExtensionComment);
				this.ExistingRow.LANGUAGE1_EXTENSION = merged[0];
				this.ExistingRow.LANGUAGE1_EXTENSION_COMMENT = merged[1];
				merged = _MergeExtensions(this.ExistingRow.LANGUAGE2_EXTENSION, this.ExistingRow.LANGUAGE2_EXTENSION_COMMENT, this.Language2Extension, this.Language2ExtensionComment);
				this.ExistingRow.LANGUAGE2_EXTENSION = merged[0];
				this.ExistingRow.LANGUAGE2_EXTENSION_COMMENT = merged[1];
				// Pictures come from the boxes, not the paths, so a file that failed to load
				// counts as no picture.
				this.bitmap = _MergePictures(this.pictureBoxExisting.Image, this.pictureBoxNew.Image);
			}
		}

		/// <summary>
		/// One picture of both, side by side (or the one there is), fitted into 1280x800 as
		/// _AddEntry does; null without pictures.
		/// </summary>
		private static Bitmap _MergePictures(Image Image1, Image Image2)
		{
			if (Image1 == null && Image2 == null)
				return null;
			// When Module1._CompareImages returns 1 for the two pictures, only the first is kept.
			if (Image1 != null && Image2 != null && Module1._CompareImages(Image1, Image2, true) == 1)
				Image2 = null;
			int width = (Image1 != null ? Image1.Width : 0) + (Image2 != null ? Image2.Width : 0);
			int height = Math.Max(Image1 != null ? Image1.Height : 0, Image2 != null ? Image2.Height : 0);
			// The scale never exceeds 1, so small pictures are not enlarged. Example: 2000x600 and
			// 1000x900 give width 3000 and height 900, scale min(1280/3000, 800/900) = 0.4267, so
			// the bitmap is 1280x384, with the first picture 853 wide at x 0 and the second 426
			// wide at x 853.
			double scale = Math.Min(1.0, Math.Min(1280.0 / width, 800.0 / height));
			Bitmap bmp = new Bitmap(Math.Max(1, (int)(width * scale)), Math.Max(1, (int)(height * scale)));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				// White fills the gap below the shorter picture and shows through any transparent
				// parts.
				g.Clear(Color.White);
				int x = 0;
				foreach (Image image in new Image[] { Image1, Image2 })
				{
					if (image == null)
						continue;
					// Both pictures use the same scale and start at y 0, so they are top-aligned;
					// x advances by the drawn width.
					g.DrawImage(image, x, 0, (int)(image.Width * scale), (int)(image.Height * scale));
					x += (int)(image.Width * scale);
				}
			}
			return bmp;
		}

		/// <summary>
		/// The existing extension lines with their comments, then the new lines that are not
		/// there yet with the same comment. null when neither has any.
		/// </summary>
		private static string[] _MergeExtensions(string OldExtension, string OldExtensionComment, string NewExtension, string NewExtensionComment)
		{
			string[] separator = new string[] { "\r\n" };
			string[] oldLines = (OldExtension ?? "").Split(separator, StringSplitOptions.None);
			string[] oldComments = (OldExtensionComment ?? "").Split(separator, StringSplitOptions.None);
			string[] newLines = (NewExtension ?? "").Split(separator, StringSplitOptions.None);
			string[] newComments = (NewExtensionComment ?? "").Split(separator, StringSplitOptions.None);
			System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<string> comments = new System.Collections.Generic.List<string>();
			for (int i = 0; i < oldLines.Length + newLines.Length; i++)
			{
				bool isOld = i < oldLines.Length;
				string line = isOld ? oldLines[i] : newLines[i - oldLines.Length];
				// Comments pair with lines by index, and a missing comment line counts as empty.
				// Old lines come first, so their order wins; an empty line is dropped together
				// with the comment at its index.
				string comment = isOld ? (i < oldComments.Length ? oldComments[i] : "") : (i - oldLines.Length < newComments.Length ? newComments[i - oldLines.Length] : "");
				if (line.Length == 0)
					continue;
				bool present = false;
				for (int j = 0; j < lines.Count; j++)
					present = present || (lines[j] == line && comments[j] == comment);
				if (!present)
				{
					lines.Add(line);
					comments.Add(comment);
				}
			}
			if (lines.Count == 0)
				return new string[] { null, null };
			string joinedComments = string.Join("\r\n", comments.ToArray());
			// The comment text is kept only if at least one comment is non-empty. Example: old
			// "=a\r\n=b" with comment "x" and new "=b\r\n!c" without comments give
			// "=a\r\n=b\r\n!c" and "x\r\n\r\n", because the new "=b" repeats the old one with its
			// empty comment.
			return new string[] { string.Join("\r\n", lines.ToArray()), joinedComments.Replace("\r\n", "").Length == 0 ? null : joinedComments };
		}

		private static string _NullIfEmpty(string text)
		{
			// Turns "" into null and returns null and all other text unchanged, so the row gets no
			// empty strings.
			return (text != null && text.Length == 0) ? null : text;
		}

		private static Image _LoadPicture(string Path)
		{
			// DELETE and NO_CHANGE are the markers FormEditExtension.GetPicturePath returns
			// instead of a file, so they show no picture.
			if (Path == null || Path == "DELETE" || Path == "NO_CHANGE" || !System.IO.File.Exists(Path))
				return null;
			try
			{
				// A copy, so the file stays free to be overwritten.
				using (Image image = Image.FromFile(Path))
					return new Bitmap(image);
			}
			catch (Exception)
			{
				// A file that is not a readable picture shows an empty box instead of stopping the
				// dialog.
				return null;
			}
		}

		/// <summary>The entry as lines: chapter, both words with their extensions, comment.</summary>
		private static string _Describe(string Theme, string Language1, string Language1Extension, string Language1ExtensionComment, string Language2, string Language2Extension, string Language2ExtensionComment, string Comment, string HeadLanguage1, string HeadLanguage2)
		{
			string text = "Kapitel: " + Theme + "\r\n" + HeadLanguage1 + ": " + Language1 + "\r\n" + _DescribeExtensions(Language1Extension, Language1ExtensionComment);
			text += HeadLanguage2 + ": " + Language2 + "\r\n" + _DescribeExtensions(Language2Extension, Language2ExtensionComment);
			return text + "Kommentar: " + Comment;
		}

		private static string _DescribeExtensions(string Extension, string ExtensionComment)
		{
			string text = "";
			string[] separator = new string[] { "\r\n" };
			string[] lines = (Extension ?? "").Split(separator, StringSplitOptions.None);
			string[] comments = (ExtensionComment ?? "").Split(separator, StringSplitOptions.None);
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Length == 0)
					continue;
				// Each extension gets a three-space indent and, if it has one, its comment in
				// parentheses; e.g. "=a\r\n!b" with comments "\r\nopp" gives "   =a" and "   !b
				// (opp)", each ending in CRLF.
				text += "   " + lines[i];
				if (i < comments.Length && comments[i].Length > 0)
					text += " (" + comments[i] + ")";
				text += "\r\n";
			}
			return text;
		}
	}
}
