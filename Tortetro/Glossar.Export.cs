using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// Export of the glossary: as a Tortetro-Dokument (.glr), as an HTML page or as a CSV file.
	/// </summary>
	public partial class Glossar
	{
		/// <summary>
		/// Writes the glossary to fileName in the format of the export dialog's filter index:
		/// 1 Tortetro-Dokument, 2 HTML page, 3 CSV file. HTML and CSV ask their options first.
		/// Returns false if the user cancels (nothing is written then) or the export fails.
		/// </summary>
		public bool Export(string fileName, int filterIndex)
		{
			try
			{
				switch (filterIndex)
				{
					case 2:
						return this._ExportHTML(fileName);
					case 3:
						return this._ExportCSV(fileName);
					default:
						// The glossary's own XML, as Save writes it; Import and "abgleichen" read it.
						this.GlossarData.WriteXml(fileName);
						return true;
				}
			}
			catch (Exception ex)
			{
				Module1.ShowErrorNew(0, "Das Glossar konnte nicht exportiert werden.", ex.Message, ex.Source, ex.StackTrace, Convert.ToString(ex.TargetSite), ex.HelpLink, "Glossar.Export.cs", "Export(..)");
				return false;
			}
		}

		/// <summary>
		/// The HTML page with the options of FormGlossarExportOptions. The flag icons and the
		/// pictures with their thumbnails are copied into the folder "&lt;page name&gt;-Dateien"
		/// beside the page, which the page links to.
		/// </summary>
		private bool _ExportHTML(string fileName)
		{
			string[] themes;
			using (FormGlossarExportOptions options = new FormGlossarExportOptions(this.GlossarData, this.Configuration, true))
			{
				if (options.ShowDialog(this.ParentForm) != DialogResult.OK)
					return false;
				themes = options.GetSelectedThemes();
			}
			CONFIGURATION.EXPORTOPTIONSRow o = this.Configuration.EXPORTOPTIONS[0];

			string gfxName = Path.GetFileNameWithoutExtension(fileName) + "-Dateien";
			string gfxPath = Path.Combine(Path.GetDirectoryName(fileName), gfxName);
			Directory.CreateDirectory(gfxPath);
			foreach (string language in new string[] { this.GetLanguage1(), this.GetLanguage2() })
			{
				string flag = Module1.GetLanguageImage(language, this.Configuration);
				if (flag != "" && File.Exists(Path.Combine(Module1.FilePath() + "daten", flag)))
					File.Copy(Path.Combine(Module1.FilePath() + "daten", flag), Path.Combine(gfxPath, flag), true);
			}
			if (o.SHOWPICS)
			{
				for (int i = 0; i < this.GlossarData.ENTRY.Count; i++)
				{
					string id = this.GlossarData.ENTRY[i].ID;
					if (Array.IndexOf(themes, this.GlossarData.ENTRY[i].THEME) < 0 || !this.IsPictureExisting(id))
						continue;
					string picture = this._GetInternalPicturePath(id);
					File.Copy(picture, Path.Combine(gfxPath, id + ".pic"), true);
					if (File.Exists(_GetThumbnailPath(picture)))
						File.Copy(_GetThumbnailPath(picture), Path.Combine(gfxPath, id + "_thumbnail.pic"), true);
				}
			}

			// Without a learning box every entry counts as never asked, which filter bit 4 shows.
			using (MemoryStream page = this._HTMLGenerateCode(gfxName + "/", "", themes, null, null, 7, o.CHAPTERSORT, o.SORTORDER, o.EXCHANGELANGUAGES, o.SHOWSYNONYMS, o.SHOWCOMMENTS, o.SHOWPICS, true, o.FONTSIZE))
				File.WriteAllBytes(fileName, page.ToArray());
			return true;
		}

		/// <summary>
		/// The CSV file with the options of FormCSVExportOptions, in UTF-16 LE. One line per entry:
		/// [chapter,] language 1, [its synonyms/antonyms,] language 2, [its synonyms/antonyms,]
		/// [comment] (the languages swapped if chosen). The chapter is a field of each line
		/// ("als Datensatz"), a line of its own before its entries ("als Überschrift", with chapter
		/// sort) or left out. Lines end as the chosen system's do (Unix "\n", Mac OS "\r", else
		/// "\r\n"); across gets no antonyms.
		/// </summary>
		private bool _ExportCSV(string fileName)
		{
			string[] themes;
			using (FormCSVExportOptions options = new FormCSVExportOptions(this.GlossarData, this.Configuration))
			{
				if (options.ShowDialog(this.ParentForm) != DialogResult.OK)
					return false;
				themes = options.GetSelectedThemes();
			}
			CONFIGURATION.EXPORTOPTIONSRow o = this.Configuration.EXPORTOPTIONS[0];
			int level = o.CSV_COMPATIBILITY;
			string textSep = o.CSV_TEXTSEPERATOR;
			string fieldSep = o.CSV_FIELDSEPERATOR.Replace("{Tab}", "\t").Replace("{Leer}", " ");
			string lineEnd = level == 2 ? "\n" : (level == 3 ? "\r" : "\r\n");
			string[] sortOrders = new string[] { "LANGUAGE1 ASC", "LANGUAGE1 DESC", "LANGUAGE2 ASC", "LANGUAGE2 DESC" };
			string sort = o.SORTORDER >= 0 && o.SORTORDER <= 3 ? sortOrders[o.SORTORDER] : null;
			int first = o.EXCHANGELANGUAGES ? 4 : 2;
			int second = o.EXCHANGELANGUAGES ? 2 : 4;

			// Chapter by chapter in POSITION order, or all chosen chapters in one filter.
			List<string> chapters = new List<string>();
			List<string> filters = new List<string>();
			if (o.CHAPTERSORT)
			{
				foreach (DataRow theme in this.GlossarData.THEME.Select("", "POSITION ASC"))
				{
					if (Array.IndexOf(themes, theme["NAME"]) < 0)
						continue;
					chapters.Add((string)theme["NAME"]);
					filters.Add("THEME='" + Module1._MakeSQLEscapeSequenceForStrings((string)theme["NAME"], false) + "'");
				}
			}
			else if (themes.Length > 0)
			{
				string filter = "";
				foreach (string theme in themes)
					filter += (filter != "" ? " OR " : "") + "THEME='" + Module1._MakeSQLEscapeSequenceForStrings(theme, false) + "'";
				chapters.Add(null);
				filters.Add(filter);
			}

			this.GlossarData.CaseSensitive = false;
			using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.Unicode))
			{
				for (int c = 0; c < filters.Count; c++)
				{
					DataRow[] rows = this.GlossarData.ENTRY.Select(filters[c], sort);
					if (o.CHAPTERSORT && o.CSV_CHAPTERFORMAT == 0)
						sw.Write(this._CSVAddField(textSep, chapters[c], level) + lineEnd);
					foreach (DataRow row in rows)
					{
						string line = "";
						if (o.CSV_CHAPTERFORMAT == 1)
							line += this._CSVAddField(textSep, row["THEME"] as string, level) + fieldSep;
						line += this._CSVAddField(textSep, row[first] as string, level);
						if (o.SHOWSYNONYMS)
							line += fieldSep + this._CSVAddField(textSep, this._ExportExtensions(row, first, level), level);
						line += fieldSep + this._CSVAddField(textSep, row[second] as string, level);
						if (o.SHOWSYNONYMS)
							line += fieldSep + this._CSVAddField(textSep, this._ExportExtensions(row, second, level), level);
						if (o.SHOWCOMMENTS)
							line += fieldSep + this._CSVAddField(textSep, row["COMMENT"] as string, level);
						sw.Write(line + lineEnd);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The synonyms and antonyms of the language in column languageIndex with their comments
		/// (columns 7/8), one per line; across (level 4) gets the synonyms only.
		/// </summary>
		private string _ExportExtensions(DataRow row, int languageIndex, int level)
		{
			string merged = this._MergeExtensionsWithItsComment(row[languageIndex + 1], row[languageIndex == 2 ? 7 : 8]);
			if (level != 4)
				return merged;
			string result = "";
			foreach (string line in merged.Split(new string[] { "\r\n" }, StringSplitOptions.None))
			{
				if (!line.StartsWith("≠ "))
					result += (result != "" ? "\r\n" : "") + line;
			}
			return result;
		}
	}
}
