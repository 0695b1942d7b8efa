using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// The import of files into the glossary: a Tortetro-Dokument (.glr, the XML that Save writes),
	/// CSV/TXT (what the CSV export writes, or plain lines "word;translation[;comment]") and RTF (its
	/// text, read as TXT). Every entry goes through _AddEntry, so duplicates and the demo limit are
	/// handled there.
	/// </summary>
	public partial class Glossar
	{
		/// <summary>The field separators a CSV/TXT file may use, in the order they are looked for.</summary>
		private static readonly char[] CSVFieldSeperators = new char[] { '\t', ';', ',', ':' };

		/// <summary>
		/// Imports a file (FilterIndex: 0 and 1 by its ending, 2 .glr, 3 RTF, 4 CSV/TXT, -1
		/// synchronise with a .glr). A glossary without settings yet (a new page) is created first,
		/// its settings asked with the file's title and languages. Returns false if nothing was
		/// imported: the file could not be read, or the user cancelled before the first entry.
		/// </summary>
		public bool Import(string FileName, int FilterIndex)
		{
			bool Synchronize = (FilterIndex == -1);
			string format;
			if (Synchronize || FilterIndex == 2)
				format = ".glr";
			else if (FilterIndex == 3)
				format = ".rtf";
			else if (FilterIndex == 4)
				format = ".csv";
			else
				format = Path.GetExtension(FileName).ToLowerInvariant();

			GLR1 importData = new GLR1();
			importData.Locale = CultureInfo.InvariantCulture;
			try
			{
				switch (format)
				{
					case ".glr":
						importData.ReadXml(FileName);
						break;
					case ".rtf":
						using (RichTextBox richTextBox = new RichTextBox())
						{
							richTextBox.LoadFile(FileName, RichTextBoxStreamType.RichText);
							this._CSVRead(richTextBox.Text, importData, Path.GetFileNameWithoutExtension(FileName));
						}
						break;
					case ".csv":
					case ".txt":
						this._CSVRead(File.ReadAllText(FileName, Encoding.Default), importData, Path.GetFileNameWithoutExtension(FileName));
						break;
					default:
						MessageBox.Show("Das Format der Datei '" + FileName + "' wird nicht unterstützt.", "Importieren", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
				}
			}
			catch (Exception ex)
			{
				Module1.ShowErrorNew(0, "Die Datei '" + FileName + "' konnte nicht gelesen werden.", ex.Message, ex.Source, ex.StackTrace, Convert.ToString(ex.TargetSite), ex.HelpLink, "Glossar.Import.cs", "Import()");
				return false;
			}

			if (this.GlossarData.HEAD.Count == 0 && !this.New(importData))
				return false;

			// The file's chapters: one that exists already is renamed, merged or skipped (""), as
			// the user decides; when synchronising, they are the glossary's own and are merged.
			Dictionary<string, string> themeNames = new Dictionary<string, string>();
			List<string> themeList = new List<string>(this.GetThemes());
			int themeCount = themeList.Count;
			foreach (GLR1.THEMERow row in importData.THEME.Select("", "POSITION ASC"))
			{
				string theme = row.NAME;
				if (!Synchronize && themeList.Contains(theme))
				{
					using (FormImportRenameTheme formRename = new FormImportRenameTheme(theme, themeList.ToArray(), this.Configuration))
					{
						if (formRename.ShowDialog(this.ParentForm) != DialogResult.OK)
							return false;
						theme = formRename.GetThemeName();
					}
				}
				themeNames[row.NAME] = theme;
				if (theme != "" && !themeList.Contains(theme))
					themeList.Add(theme);
			}
			for (int i = themeCount; i < themeList.Count; i++)
				this.AddTheme(themeList[i]);

			// A .glr brings its IDs (matched when synchronising) and its pictures beside it.
			bool glr = (format == ".glr");
			string pictureDirectory = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(FileName)), "bilder");
			FormProgress formProgress = new FormProgress(importData.ENTRY.Count, "Die Einträge werden importiert...");
			formProgress.Show(this.ParentForm);
			this.EntryImportInProgress = true;
			try
			{
				for (int i = 0; i < importData.ENTRY.Count; i++)
				{
					GLR1.ENTRYRow row = importData.ENTRY[i];
					string theme = row.THEME;
					if (theme != null && themeNames.ContainsKey(theme))
						theme = themeNames[theme];
					if (theme == "")
					{
						formProgress.Add();
						continue;
					}
					string picturePath = Path.Combine(pictureDirectory, row.ID + ".pic");
					if (!glr || !File.Exists(picturePath))
						picturePath = null;
					// Empty terms and comment are passed as "", which _AddEntry stores as null.
					string id = this._AddEntry(glr ? row.ID : "", theme, row.LANGUAGE1 ?? "", row.LANGUAGE1_EXTENSION, row.LANGUAGE2 ?? "", row.LANGUAGE2_EXTENSION,
						row.COMMENT ?? "", row.LANGUAGE1_EXTENSION_COMMENT, row.LANGUAGE2_EXTENSION_COMMENT, picturePath, -1, Synchronize, formProgress);
					// null: the demo limit is reached (FormBuy was shown) or a dialog was cancelled.
					if (id == null)
						break;
					formProgress.Add();
				}
			}
			finally
			{
				// "Same action for all" holds for this import only.
				this.EntryImportInProgress = false;
				this.SuppressComparisonDialog = false;
				formProgress.Finished();
				formProgress.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Reads CSV/TXT text into Data. A line of one field is a chapter heading. A line with as
		/// many fields as the CSV export writes with the EXPORTOPTIONS ([chapter,] language 1, [its
		/// synonyms/antonyms,] language 2, [its synonyms/antonyms,] [comment], languages swapped if
		/// chosen) is read that way; any other is "word;translation[;comment]". Text separator and
		/// compatibility are those of EXPORTOPTIONS; the field separator is the one of tab, ";",
		/// "," and ":" that splits the most lines (ties go to the earlier). Entries before the first
		/// heading go into the chapter Theme.
		/// </summary>
		private void _CSVRead(string Text, GLR1 Data, string Theme)
		{
			CONFIGURATION.EXPORTOPTIONSRow options = this.Configuration.EXPORTOPTIONS[0];
			char quote = options.CSV_TEXTSEPERATOR.Length > 0 ? options.CSV_TEXTSEPERATOR[0] : '\0';
			List<List<string>> records = null;
			int mostSplit = -1;
			foreach (char fieldSeperator in CSVFieldSeperators)
			{
				List<List<string>> split = _CSVSplit(Text, fieldSeperator, quote, options.CSV_COMPATIBILITY);
				int splitLines = split.FindAll(fields => fields.Count > 1).Count;
				if (splitLines > mostSplit)
				{
					records = split;
					mostSplit = splitLines;
				}
			}
			bool themeField = (options.CSV_CHAPTERFORMAT == 1);
			int extensions = options.SHOWSYNONYMS ? 1 : 0;
			int exportFields = (themeField ? 1 : 0) + 2 + 2 * extensions + (options.SHOWCOMMENTS ? 1 : 0);

			string theme = Theme;
			foreach (List<string> fields in records)
			{
				if (fields.TrueForAll(field => field.Trim().Length == 0))
					continue;
				if (fields.Count == 1)
				{
					theme = Module1.ConvertThemeName(fields[0], this.Configuration);
					continue;
				}
				string entryTheme = theme;
				string[] first, second;
				string comment = null;
				if (fields.Count != exportFields)
				{
					first = new string[] { fields[0].Trim(), null, null };
					second = new string[] { fields[1].Trim(), null, null };
					if (fields.Count > 2)
						comment = fields[2].Trim();
				}
				else
				{
					int n = 0;
					if (themeField && fields[n++].Trim().Length > 0)
						entryTheme = Module1.ConvertThemeName(fields[0], this.Configuration);
					first = new string[] { fields[n].Trim(), null, null };
					if (extensions == 1)
						first = _CSVSplitExtensions(fields[n].Trim(), fields[++n]);
					second = new string[] { fields[++n].Trim(), null, null };
					if (extensions == 1)
						second = _CSVSplitExtensions(fields[n].Trim(), fields[++n]);
					if (options.SHOWCOMMENTS)
						comment = fields[++n].Trim();
					if (options.EXCHANGELANGUAGES)
					{
						string[] exchange = first;
						first = second;
						second = exchange;
					}
				}
				if (Data.THEME.Select("NAME='" + Module1._MakeSQLEscapeSequenceForStrings(entryTheme, false) + "'").Length == 0)
					Data.THEME.AddTHEMERow(entryTheme, (short)(Data.THEME.Count + 1));
				Data.ENTRY.AddENTRYRow(Convert.ToString(Data.ENTRY.Count), entryTheme, first[0], first[1], second[0], second[1], comment, first[2], second[2]);
			}
		}

		/// <summary>
		/// Term, extensions and their comments back from the export's field, in which each
		/// synonym is "= word (comment)", each antonym "≠ word (comment)" and any other extension
		/// its stored line (see _MergeExtensionsWithItsComment).
		/// </summary>
		private static string[] _CSVSplitExtensions(string Term, string Field)
		{
			string extensions = null, comments = null;
			bool anyComment = false;
			foreach (string line in Field.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				string extension = line, comment = "";
				if (line.StartsWith("= ") || line.StartsWith("≠ "))
				{
					extension = (line[0] == '=' ? "=" : "!") + line.Substring(2);
					int open = extension.LastIndexOf(" (");
					if (open > 0 && extension.EndsWith(")"))
					{
						comment = extension.Substring(open + 2, extension.Length - open - 3);
						extension = extension.Substring(0, open);
						anyComment = true;
					}
				}
				extensions = (extensions == null ? "" : extensions + "\r\n") + extension;
				comments = (comments == null ? "" : comments + "\r\n") + comment;
			}
			return new string[] { Term, extensions, anyComment ? comments : null };
		}

		/// <summary>
		/// Splits CSV text into records of fields. A field that starts with Quote runs to the next
		/// single Quote (a doubled one stands for itself) and may hold separators and line breaks;
		/// its line breaks come back as the export wrote them for the compatibility level (0: bare
		/// "\n" inside the field, 1-3: the escapes \r\n, \n or \r and \\; 4: lost, they became spaces).
		/// </summary>
		private static List<List<string>> _CSVSplit(string Text, char FieldSeperator, char Quote, int Compatibility)
		{
			List<List<string>> records = new List<List<string>>();
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false, wasQuoted = false;
			for (int i = 0; i <= Text.Length; i++)
			{
				// The end of the text ends the last record like a line break.
				char c = (i < Text.Length) ? Text[i] : '\n';
				if (quoted && i < Text.Length)
				{
					if (c != Quote)
						field.Append(c);
					else if (i + 1 < Text.Length && Text[i + 1] == Quote)
						field.Append(Text[++i]);
					else
						quoted = false;
				}
				else if (c == Quote && field.Length == 0 && !wasQuoted)
					quoted = wasQuoted = true;
				else if (c == FieldSeperator || c == '\r' || c == '\n')
				{
					fields.Add(wasQuoted ? _CSVUnescape(field.ToString(), Compatibility) : field.ToString());
					field.Length = 0;
					quoted = wasQuoted = false;
					if (c != FieldSeperator)
					{
						if (c == '\r' && i + 1 < Text.Length && Text[i + 1] == '\n')
							i++;
						records.Add(fields);
						fields = new List<string>();
					}
				}
				else
					field.Append(c);
			}
			return records;
		}

		/// <summary>Undoes _CSVAddField's line-break handling of a quoted field.</summary>
		private static string _CSVUnescape(string Field, int Compatibility)
		{
			switch (Compatibility)
			{
				case 0:
					// The leading space only kept a spreadsheet from reading "=" as a formula.
					if (Field.StartsWith(" ="))
						Field = Field.Substring(1);
					return Field.Replace("\r\n", "\n").Replace("\n", "\r\n");
				case 1:
				case 2:
				case 3:
					StringBuilder result = new StringBuilder();
					for (int i = 0; i < Field.Length; i++)
					{
						if (Field[i] == '\\' && i + 1 < Field.Length)
						{
							i++;
							if (Field[i] == 'r')
							{
								// \r\n (1) and \r (3) stand for one line break.
								if (i + 2 < Field.Length && Field[i + 1] == '\\' && Field[i + 2] == 'n')
									i += 2;
								result.Append("\r\n");
							}
							else if (Field[i] == 'n')
								result.Append("\r\n");
							else
								result.Append(Field[i]);
						}
						else
							result.Append(Field[i]);
					}
					return result.ToString();
			}
			return Field;
		}
	}
}
