using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace Tortetro
{
	/// <summary>
	/// The entries of a glossary and their pictures: "&lt;glossary folder&gt;/bilder/&lt;ID&gt;.pic" and
	/// its "&lt;ID&gt;_thumbnail.pic".
	/// </summary>
	public partial class Glossar
	{
		/// <summary>The longer side of a thumbnail, in pixels.</summary>
		private const int ThumbnailSize = 100;

		private string _GetInternalPicturePath(string ID)
		{
			return Path.Combine(Path.Combine(this.GetFullDirectoryPath(), "bilder"), ID + ".pic");
		}

		private static string _GetThumbnailPath(string PicturePath)
		{
			return PicturePath.Substring(0, PicturePath.Length - 4) + "_thumbnail" + PicturePath.Substring(PicturePath.Length - 4);
		}

		public bool IsPictureExisting(string ID)
		{
			return File.Exists(this._GetInternalPicturePath(ID));
		}

		/// <summary>
		/// Stores the picture file as the entry's picture (and its thumbnail). false if the file
		/// cannot be read as a picture.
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

		public bool DeletePicture(string ID)
		{
			string path = this._GetInternalPicturePath(ID);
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
		/// Changes the entry with this ID, with the same arguments and storage rules as the
		/// 9-argument _AddEntry. Terms and comment are taken as typed or as stored (the callers
		/// hand both), so they are decoded before they are encoded again. The selected themes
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
			row.LANGUAGE1 = Module1._MakeSQLHTMLEncode(WebUtility.HtmlDecode(_NullIfEmpty(Language1)), Configuration);
			row.LANGUAGE2 = Module1._MakeSQLHTMLEncode(WebUtility.HtmlDecode(_NullIfEmpty(Language2)), Configuration);
			row.LANGUAGE1_EXTENSION = _NullIfEmpty(Language1Extension);
			row.LANGUAGE1_EXTENSION_COMMENT = _NullIfEmpty(Language1ExtensionComment);
			row.LANGUAGE2_EXTENSION = _NullIfEmpty(Language2Extension);
			row.LANGUAGE2_EXTENSION_COMMENT = _NullIfEmpty(Language2ExtensionComment);
			row.COMMENT = Module1._MakeSQLHTMLEncode(WebUtility.HtmlDecode(_NullIfEmpty(Comment)), Configuration);
			this._ReinsertSelectedThemesEntry(row);
			return ID;
		}

		private static string _NullIfEmpty(string text)
		{
			return (text != null && text.Length == 0) ? null : text;
		}

		/// <summary>
		/// Takes the entry out of the selected themes view and, if its theme is shown, inserts a
		/// copy at its place by LANGUAGE1 (as _AddEntry does).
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
