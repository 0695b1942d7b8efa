using System;
using System.IO;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// The glossary's life: new (with its settings), open, save, change settings and release.
	/// An open glossary keeps its XML file open (XmlFileStream) as a lock, so nobody else writes
	/// it; a new, unsaved glossary holds "&lt;name&gt;.xml.tmp" in its folder until the first save.
	/// </summary>
	public partial class Glossar
	{
		public void Dispose()
		{
			this._ReleaseResources();
		}

		/// <summary>
		/// Asks the settings of a new glossary and creates it, empty, in its own folder. Returns
		/// false if the user cancels. An import passes the file's data (Prefill), so the dialog
		/// starts with the title and languages the file gives.
		/// </summary>
		public bool New(GLR1 Prefill = null)
		{
			if (this.FGlossarSettings != null)
				this.FGlossarSettings.Dispose();
			this.FGlossarSettings = new FormGlossarSettings(Prefill, null, this.Configuration);
			if (this.FGlossarSettings.ShowDialog(this.ParentForm) != DialogResult.OK)
				return false;

			this.GlossarData.HEAD.AddHEADRow(this.FGlossarSettings.GetTitle(), this.FGlossarSettings.GetLanguage1(), this.FGlossarSettings.GetLanguage2(), this.FGlossarSettings.GetAuthor(), this.FGlossarSettings.GetComment(), DateTime.Now);
			try
			{
				string fileName = Library.CreateFileNamen(this.GetTitle(), this.GetLanguage1(), this.GetLanguage2(), this.Configuration) + ".tmp";
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
				this._XmlLock(fileName, FileMode.Create);
			}
			catch (Exception ex)
			{
				Module1.ShowErrorNew(0, "Das Glossar konnte nicht angelegt werden.", ex.Message, ex.Source, ex.StackTrace, Convert.ToString(ex.TargetSite), ex.HelpLink, "Glossar.Data.cs", "New()");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Lets the user pick a glossary under the glossary root and reads it. If another editor
		/// holds its lock, the glossary is opened read-only. Returns false if cancelled or unreadable.
		/// </summary>
		public bool Open()
		{
			if (this.FGlossarOpen != null)
				this.FGlossarOpen.Dispose();
			this.FGlossarOpen = new FormGlossarOpen(this.Configuration);
			if (this.FGlossarOpen.ShowDialog(this.ParentForm) != DialogResult.OK || this.FGlossarOpen.GetFileName() == null)
				return false;

			string fileName = this.FGlossarOpen.GetFileName();
			try
			{
				try
				{
					this._XmlLock(fileName, FileMode.Open);
				}
				catch (IOException)
				{
					// In use by another editor: it may be read, but not saved.
					this.XmlPath = fileName;
					this.ReadOnly = true;
				}
				using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					this.GlossarData.ReadXml(stream);
				this.GlossarData.AcceptChanges();
			}
			catch (Exception ex)
			{
				this._XmlUnlock();
				this.XmlPath = null;
				Module1.ShowErrorNew(0, "Das Glossar konnte nicht geöffnet werden.", ex.Message, ex.Source, ex.StackTrace, Convert.ToString(ex.TargetSite), ex.HelpLink, "Glossar.Data.cs", "Open()");
				return false;
			}
			return this.GlossarData.HEAD.Count > 0;
		}

		/// <summary>
		/// Writes the glossary to "&lt;root&gt;/&lt;name&gt;/&lt;name&gt;.xml". A new glossary leaves its ".tmp"
		/// file, and a renamed one moves its folder and file to the new name first.
		/// </summary>
		public bool Save()
		{
			if (this.ReadOnly)
			{
				MessageBox.Show("Das Glossar '" + this.GetFullName() + "' wird bereits bearbeitet und ist deshalb schreibgeschützt geöffnet.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			try
			{
				string fileName = Library.CreateFileNamen(this.GetTitle(), this.GetLanguage1(), this.GetLanguage2(), this.Configuration);
				if (this.GlossarNameChanged || this.XmlPath != fileName)
					this._MoveTo(fileName);
				this.GlossarNameChanged = false;

				this.GlossarData.HEAD[0].LASTWRITETIME = DateTime.Now;
				this.XmlFileStream.SetLength(0);
				this.GlossarData.WriteXml(this.XmlFileStream);
				this.XmlFileStream.Flush();
				this._SavePictures();
				this.GlossarData.AcceptChanges();
				this.RowsDeleted = false;
			}
			catch (Exception ex)
			{
				Module1.ShowErrorNew(0, "Das Glossar konnte nicht gespeichert werden.", ex.Message, ex.Source, ex.StackTrace, Convert.ToString(ex.TargetSite), ex.HelpLink, "Glossar.Data.cs", "Save()");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Shows the settings of this glossary. A changed title or language renames the glossary
		/// on the next save (an unsaved new one at once, as it has nothing saved yet). Returns true
		/// if the settings were applied.
		/// </summary>
		public bool ChangeSettings()
		{
			if (this.FGlossarSettings != null)
				this.FGlossarSettings.Dispose();
			this.FGlossarSettings = new FormGlossarSettings(this.GlossarData, this.XmlPath, this.Configuration);
			if (this.FGlossarSettings.ShowDialog(this.ParentForm) != DialogResult.OK)
				return false;

			string oldName = this.GetFullName();
			GLR1.HEADRow head = this.GlossarData.HEAD[0];
			head.TITLE = this.FGlossarSettings.GetTitle();
			head.LANGUAGE1 = this.FGlossarSettings.GetLanguage1();
			head.LANGUAGE2 = this.FGlossarSettings.GetLanguage2();
			head.AUTHOR = this.FGlossarSettings.GetAuthor();
			head.COMMENT = this.FGlossarSettings.GetComment();
			if (oldName != this.GetFullName())
			{
				if (this.XmlPath.EndsWith(".tmp", StringComparison.InvariantCultureIgnoreCase))
					this._MoveTo(Library.CreateFileNamen(this.GetTitle(), this.GetLanguage1(), this.GetLanguage2(), this.Configuration) + ".tmp");
				else
					this.GlossarNameChanged = true;
			}
			return true;
		}

		/// <summary>True if the glossary has changes that are not saved.</summary>
		public bool IsChanged()
		{
			return this.GlossarData.HasChanges() || this.RowsDeleted;
		}

		public string GetTitle()
		{
			return this.GlossarData.HEAD.Count > 0 ? this.GlossarData.HEAD[0].TITLE : null;
		}

		public string GetLanguage1()
		{
			return this.GlossarData.HEAD.Count > 0 ? this.GlossarData.HEAD[0].LANGUAGE1 : null;
		}

		public string GetLanguage2()
		{
			return this.GlossarData.HEAD.Count > 0 ? this.GlossarData.HEAD[0].LANGUAGE2 : null;
		}

		/// <summary>
		/// The glossary's full name (also its folder name) followed by Postfix; "" while the
		/// glossary has no settings yet.
		/// </summary>
		public string GetFullName(string Postfix)
		{
			if (this.GlossarData.HEAD.Count == 0)
				return "";
			return Library.CreateGlossarName(this.GetTitle(), this.GetLanguage1(), this.GetLanguage2()) + Postfix;
		}

		public string GetFullName()
		{
			return this.GetFullName("");
		}

		/// <summary>The folder the glossary's file is in, without a trailing separator.</summary>
		public string GetFullDirectoryPath()
		{
			return Path.GetDirectoryName(this.XmlPath);
		}

		public int GetEntryCount()
		{
			return this.GlossarData.ENTRY.Count;
		}

		/// <summary>The entries, as stored.</summary>
		public GLR1.ENTRYDataTable GetEntries()
		{
			return this.GlossarData.ENTRY;
		}

		public bool IsThemeSelected(string Theme)
		{
			return this.SelectedThemes != null && Array.IndexOf(this.SelectedThemes, Theme) >= 0;
		}

		/// <summary>Opens the glossary's file as the lock, and remembers it as its place.</summary>
		private void _XmlLock(string fileName, FileMode mode)
		{
			this.XmlFileStream = new FileStream(fileName, mode, FileAccess.ReadWrite, FileShare.Read);
			this.XmlPath = fileName;
			this.XmlLockFileState = true;
		}

		private void _XmlUnlock()
		{
			if (this.XmlFileStream != null)
			{
				this.XmlFileStream.Close();
				this.XmlFileStream = null;
			}
			this.XmlLockFileState = false;
		}

		/// <summary>Moves the glossary's folder and file to fileName and locks it there.</summary>
		private void _MoveTo(string fileName)
		{
			string oldDirectory = this.GetFullDirectoryPath();
			string newDirectory = Path.GetDirectoryName(fileName);
			string oldFile = Path.GetFileName(this.XmlPath);
			this._XmlUnlock();
			if (oldDirectory != newDirectory)
				Directory.Move(oldDirectory, newDirectory);
			File.Delete(Path.Combine(newDirectory, oldFile));
			this._XmlLock(fileName, FileMode.Create);
		}
	}
}
