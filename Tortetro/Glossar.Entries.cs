using System;
using System.Data;
using System.Drawing;
using System.IO;

namespace Tortetro
{
	/// <summary>
	/// The entries of a glossary and their pictures: "&lt;glossary folder&gt;/bilder/&lt;ID&gt;.pic" and
	/// its "&lt;ID&gt;_thumbnail.pic". Pictures wait for Save as the rest of the entry does: an added
	/// one is kept as "&lt;ID&gt;.pic.tmp" (AddPictureList), a removed one is listed (DeletePictureList).
	/// </summary>
	public partial class Glossar
	{
		/// <summary>The longer side of a thumbnail, in pixels.</summary>
		private const int ThumbnailSize = 100;

		private string _GetInternalPicturePath(string ID)
		{
			string path = Path.Combine(Path.Combine(this.GetFullDirectoryPath(), "bilder"), ID + ".pic");
			return Array.IndexOf(this.AddPictureList ?? new string[0], ID) >= 0 ? path + ".tmp" : path;
		}

		/// <summary>The ID list without ID, or with it if Add; null when it is empty.</summary>
		private static string[] _ChangePictureList(string[] List, string ID, bool Add)
		{
			System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>(List ?? new string[0]);
			ids.Remove(ID);
			if (Add)
				ids.Add(ID);
			return ids.Count > 0 ? ids.ToArray() : null;
		}

		/// <summary>Puts the pictures added and removed since the last save into effect (Save).</summary>
		private void _SavePictures()
		{
			string[] added = this.AddPictureList ?? new string[0];
			this.AddPictureList = null;
			foreach (string ID in (this.DeletePictureList ?? new string[0]))
			{
				File.Delete(this._GetInternalPicturePath(ID));
				File.Delete(_GetThumbnailPath(this._GetInternalPicturePath(ID)));
			}
			this.DeletePictureList = null;
			foreach (string ID in added)
			{
				string path = this._GetInternalPicturePath(ID);
				File.Delete(path);
				File.Delete(_GetThumbnailPath(path));
				File.Move(path + ".tmp", path);
				File.Move(_GetThumbnailPath(path + ".tmp"), _GetThumbnailPath(path));
			}
		}

		private static string _GetThumbnailPath(string PicturePath)
		{
			return PicturePath.Substring(0, PicturePath.Length - 4) + "_thumbnail" + PicturePath.Substring(PicturePath.Length - 4);
		}

		public bool IsPictureExisting(string ID)
		{
			return Array.IndexOf(this.DeletePictureList ?? new string[0], ID) < 0 && File.Exists(this._GetInternalPicturePath(ID));
		}

		/// <summary>
		/// Stores the picture file as the entry's picture (and its thumbnail), as "&lt;ID&gt;.pic.tmp"
		/// until Save. false if the file cannot be read as a picture.
		/// </summary>
		public bool AddPicture(string ID, string PicturePath)
		{
			try
			{
				Bitmap picture;
				// A copy in memory, so the source (it may be the entry's own picture) is free again.
				using (Image image = Image.FromFile(PicturePath))
					picture = new Bitmap(image);
				using (picture)
				{
					this.DeletePictureList = _ChangePictureList(this.DeletePictureList, ID, false);
					this.AddPictureList = _ChangePictureList(this.AddPictureList, ID, true);
					string path = this._GetInternalPicturePath(ID);
					Module1._WriteBitmapImageToFile(picture, path, 100);
					int width = ThumbnailSize, height = ThumbnailSize;
					if (picture.Width > picture.Height)
						height = Math.Max(1, picture.Height * ThumbnailSize / picture.Width);
					else
						width = Math.Max(1, picture.Width * ThumbnailSize / picture.Height);
					using (Bitmap thumbnail = new Bitmap(picture, width, height))
						Module1._WriteBitmapImageToFile(thumbnail, _GetThumbnailPath(path), 90);
				}
			}
			catch (Exception ex)
			{
				Module1.ShowErrorNew(0, "Das Bild konnte nicht übernommen werden.", ex.Message, ex.Source, ex.StackTrace, Convert.ToString(ex.TargetSite), ex.HelpLink, "Glossar.Entries.cs", "AddPicture()");
				return false;
			}
			return true;
		}

		/// <summary>Removes the entry's picture: one added since the last save at once, a saved one on Save.</summary>
		public bool DeletePicture(string ID)
		{
			string path = this._GetInternalPicturePath(ID);
			this.AddPictureList = _ChangePictureList(this.AddPictureList, ID, false);
			this.DeletePictureList = _ChangePictureList(this.DeletePictureList, ID, true);
			if (!path.EndsWith(".tmp"))
				return true;
			try
			{
				File.Delete(path);
				File.Delete(_GetThumbnailPath(path));
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Changes the entry with this ID, with the same arguments and storage rules as
		/// _InsertEntry: terms and comment pass through _DeleteStupidSpaces. The selected themes
		/// view follows: the entry is taken out and put in again at its sorted place if its
		/// theme is shown. Returns the ID, or null if no entry has it.
		/// </summary>
		private string _EditEntry(string ID, string Theme, string Language1, string Language1Extension, string Language2, string Language2Extension, string Comment, string Language1ExtensionComment, string Language2ExtensionComment)
		{
			int nIndex = this._GetEntryIndex(ID);
			if (nIndex < 0)
				return null;
			GLR1.ENTRYRow row = this.GlossarData.ENTRY[nIndex];
			row.THEME = _NullIfEmpty(Theme);
			row.LANGUAGE1 = Module1._DeleteStupidSpaces(_NullIfEmpty(Language1), Configuration);
			row.LANGUAGE2 = Module1._DeleteStupidSpaces(_NullIfEmpty(Language2), Configuration);
			row.LANGUAGE1_EXTENSION = _NullIfEmpty(Language1Extension);
			row.LANGUAGE1_EXTENSION_COMMENT = _NullIfEmpty(Language1ExtensionComment);
			row.LANGUAGE2_EXTENSION = _NullIfEmpty(Language2Extension);
			row.LANGUAGE2_EXTENSION_COMMENT = _NullIfEmpty(Language2ExtensionComment);
			row.COMMENT = Module1._DeleteStupidSpaces(_NullIfEmpty(Comment), Configuration);
			this._ReinsertSelectedThemesEntry(row);
			return ID;
		}

		/// <summary>
		/// Adds an entry as the editor does: a new ID, duplicates of the chapter through the
		/// comparison dialog. Returns the ID, or null if refused (demo limit) or cancelled.
		/// </summary>
		public string AddEntry(string Theme, string Language1, string Language1Extension, string Language2, string Language2Extension, string Comment, string Language1ExtensionComment, string Language2ExtensionComment, string PicturePath)
		{
			return this._AddEntry("", Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment, PicturePath, -1, false, null);
		}

		/// <summary>
		/// Changes an entry; PicturePath is a file, "DELETE" or "NO_CHANGE". Returns the ID, or
		/// null if no entry has it.
		/// </summary>
		public string EditEntry(string ID, string Theme, string Language1, string Language1Extension, string Language2, string Language2Extension, string Comment, string Language1ExtensionComment, string Language2ExtensionComment, string PicturePath)
		{
			ID = this._EditEntry(ID, Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment);
			if (ID != null && PicturePath == "DELETE")
				this.DeletePicture(ID);
			else if (ID != null && !string.IsNullOrEmpty(PicturePath) && PicturePath != "NO_CHANGE")
				this.AddPicture(ID, PicturePath);
			return ID;
		}

		/// <summary>Deletes the entry and its picture.</summary>
		public bool DeleteEntry(string ID)
		{
			int nIndex = this._GetEntryIndex(ID);
			if (nIndex < 0)
				return false;
			int i = this._GetSelectedThemeEntryIndex(ID);
			if (i > -1)
				this.SelectedThemesData.Rows.RemoveAt(i);
			this.GlossarData.ENTRY.RemoveENTRYRow(this.GlossarData.ENTRY[nIndex]);
			this.RowsDeleted = true;
			this.DeletePicture(ID);
			return true;
		}

		/// <summary>The entry with this ID (stored values), or null.</summary>
		public GLR1.ENTRYRow GetEntryRow(string ID)
		{
			int nIndex = this._GetEntryIndex(ID);
			return nIndex < 0 ? null : this.GlossarData.ENTRY[nIndex];
		}

		/// <summary>The entry's picture file, or null if it has none.</summary>
		public string GetPicturePath(string ID)
		{
			return this.IsPictureExisting(ID) ? this._GetInternalPicturePath(ID) : null;
		}

		/// <summary>The entries of the selected chapters, ordered by LANGUAGE1.</summary>
		public GLR1.ENTRYDataTable GetSelectedThemesEntries()
		{
			if (this.SelectedThemesData == null)
				this.SelectAllThemes();
			return this.SelectedThemesData;
		}

		/// <summary>Shows every chapter, also one an entry names that the chapter list lacks.</summary>
		public void SelectAllThemes()
		{
			System.Collections.Generic.List<string> themes = new System.Collections.Generic.List<string>(this.GetThemes());
			for (int i = 0; i < this.GlossarData.ENTRY.Count; i++)
			{
				if (!themes.Contains(this.GlossarData.ENTRY[i].THEME))
					themes.Add(this.GlossarData.ENTRY[i].THEME);
			}
			this.SelectThemes(themes.ToArray());
		}

		/// <summary>The chapter names, ordered by POSITION.</summary>
		public string[] GetThemes()
		{
			DataRow[] rows = this.GlossarData.THEME.Select("", "POSITION ASC");
			string[] themes = new string[rows.Length];
			for (int i = 0; i < rows.Length; i++)
				themes[i] = ((GLR1.THEMERow)rows[i]).NAME;
			return themes;
		}

		public string[] GetSelectedThemes()
		{
			return this.SelectedThemes;
		}

		/// <summary>
		/// Shows the entries of these chapters: SelectedThemesData holds copies of their rows in
		/// LANGUAGE1 order, the order _QuickSearch keeps when entries are added.
		/// </summary>
		public void SelectThemes(string[] Themes)
		{
			this.SelectedThemes = Themes;
			if (this.SelectedThemesData == null)
				this.SelectedThemesData = new GLR1.ENTRYDataTable();
			this.SelectedThemesData.Clear();
			System.Collections.Generic.List<GLR1.ENTRYRow> rows = new System.Collections.Generic.List<GLR1.ENTRYRow>();
			for (int i = 0; i < this.GlossarData.ENTRY.Count; i++)
			{
				if (this.IsThemeSelected(this.GlossarData.ENTRY[i].THEME))
					rows.Add(this.GlossarData.ENTRY[i]);
			}
			// Ordered as _QuickSearch compares: null first, then by string.CompareTo.
			rows.Sort(delegate (GLR1.ENTRYRow a, GLR1.ENTRYRow b) { return a.IsLANGUAGE1Null() ? (b.IsLANGUAGE1Null() ? 0 : -1) : (b.IsLANGUAGE1Null() ? 1 : a.LANGUAGE1.CompareTo(b.LANGUAGE1)); });
			foreach (GLR1.ENTRYRow row in rows)
			{
				GLR1.ENTRYRow entryrow = this.SelectedThemesData.NewENTRYRow();
				entryrow.ItemArray = row.ItemArray;
				this.SelectedThemesData.Rows.Add(entryrow);
			}
		}

		/// <summary>Adds a chapter at the end; false if the name is empty or taken.</summary>
		public bool AddTheme(string Theme)
		{
			if (string.IsNullOrEmpty(Theme) || this._GetThemeIndex(Theme) > -1)
				return false;
			short position = 0;
			for (int i = 0; i < this.GlossarData.THEME.Count; i++)
				position = Math.Max(position, (short)(this.GlossarData.THEME[i].POSITION + 1));
			this.GlossarData.THEME.AddTHEMERow(Theme, position);
			return true;
		}

		/// <summary>Renames a chapter and the chapter of its entries; false if the new name is empty or taken.</summary>
		public bool RenameTheme(string Theme, string NewTheme)
		{
			int nIndex = this._GetThemeIndex(Theme);
			if (nIndex < 0 || string.IsNullOrEmpty(NewTheme) || this._GetThemeIndex(NewTheme) > -1)
				return false;
			this.GlossarData.THEME[nIndex].NAME = NewTheme;
			for (int i = 0; i < this.GlossarData.ENTRY.Count; i++)
			{
				if (this.GlossarData.ENTRY[i].THEME == Theme)
					this.GlossarData.ENTRY[i].THEME = NewTheme;
			}
			if (this.SelectedThemes != null && Array.IndexOf(this.SelectedThemes, Theme) >= 0)
				this.SelectedThemes[Array.IndexOf(this.SelectedThemes, Theme)] = NewTheme;
			for (int i = 0; this.SelectedThemesData != null && i < this.SelectedThemesData.Count; i++)
			{
				if (this.SelectedThemesData[i].THEME == Theme)
					this.SelectedThemesData[i].THEME = NewTheme;
			}
			return true;
		}

		/// <summary>Deletes a chapter with all its entries.</summary>
		public bool DeleteTheme(string Theme)
		{
			int nIndex = this._GetThemeIndex(Theme);
			if (nIndex < 0)
				return false;
			DataRow[] rows = this.GlossarData.ENTRY.Select("THEME='" + Module1._MakeSQLEscapeSequenceForStrings(Theme, false) + "'");
			for (int i = 0; i < rows.Length; i++)
				this.DeleteEntry(((GLR1.ENTRYRow)rows[i]).ID);
			this.GlossarData.THEME.RemoveTHEMERow(this.GlossarData.THEME[nIndex]);
			this.RowsDeleted = true;
			if (this.SelectedThemes != null && Array.IndexOf(this.SelectedThemes, Theme) >= 0)
				this.SelectedThemes = Array.FindAll(this.SelectedThemes, delegate (string t) { return t != Theme; });
			return true;
		}

		/// <summary>How many entries a chapter has.</summary>
		public int GetThemeEntryCount(string Theme)
		{
			return this.GlossarData.ENTRY.Select("THEME='" + Module1._MakeSQLEscapeSequenceForStrings(Theme, false) + "'").Length;
		}

		private static string _NullIfEmpty(string text)
		{
			return (text != null && text.Length == 0) ? null : text;
		}

		/// <summary>
		/// Takes the entry out of the selected themes view and, if its theme is shown, inserts a
		/// copy at its place by LANGUAGE1 (as _InsertEntry does).
		/// </summary>
		private void _ReinsertSelectedThemesEntry(GLR1.ENTRYRow row)
		{
			if (this.SelectedThemesData == null)
				return;
			int i = this._GetSelectedThemeEntryIndex(row.ID);
			if (i > -1)
				this.SelectedThemesData.Rows.RemoveAt(i);
			if (this.IsThemeSelected(row.THEME))
			{
				int nNewPosition = this._QuickSearch(row.LANGUAGE1, this.SelectedThemesData, 0, this.SelectedThemesData.Count);
				GLR1.ENTRYRow entryrow = this.SelectedThemesData.NewENTRYRow();
				entryrow.ItemArray = row.ItemArray;
				this.SelectedThemesData.Rows.InsertAt(entryrow, nNewPosition);
			}
		}
	}
}
