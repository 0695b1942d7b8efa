/*
 * Holds part of the Glossar class: the constructor that sets up an empty state, the teardown that
 * frees dialogs and tables and removes temporary files, and two helpers for extension lists.
 * Extensions and their comments are stored as two strings of lines split by "\r\n", where comment
 * line i belongs to extension line i. _MergeExtensionsWithItsComment turns such a pair into one
 * display string. _CombineLanguageExtensions merges two pairs and keeps the lines paired.
 * _ReleaseResources reads XmlPath and calls GetFullName before it clears and disposes GlossarData.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Tortetro
{
	public partial class Glossar : IDisposable
	{
		private DataRow[] TempRows;

		private string XmlPath;

		private FileStream XmlFileStream;

		private GLR1.ENTRYDataTable SelectedThemesData;

		private GLR1.ENTRYDataTable SearchIndicies;

		private bool EntryImportInProgress;

		private bool SuppressComparisonDialog;

		private int CompareEntriesAction;

		private bool GlossarNameChanged;

		private FormCompareEntries FCompareEntries;

		private FormSynchronizeEntries FSynchronizeEntries;

		private FormGlossarSettings FGlossarSettings;

		private FormGlossarOpen FGlossarOpen;

		private GLR1 GlossarData;

		private bool XmlLockFileState;

		private bool GMRegistered;

		private string[] SelectedThemes;

		private Form ParentForm;

		private CONFIGURATION Configuration;

		private string[] DeletePictureList;

		private string[] AddPictureList;

		private bool ReadOnly;

		/// <summary>An entry or chapter was deleted since the last save (HasChanges does not see it).</summary>
		private bool RowsDeleted;

		/// <summary>
		/// Starts with no file open: XmlPath and XmlFileStream are null, and no themes or search
		/// results are loaded.
		/// </summary>
		public Glossar(Form ParentForm, CONFIGURATION Configuration)
		{
			this.FCompareEntries = null;
			this.FSynchronizeEntries = null;
			this.FGlossarSettings = null;
			this.Configuration = Configuration;
			this.GlossarData = new GLR1();
			this.XmlFileStream = null;
			this.XmlPath = null;
			this.SelectedThemesData = null;
			this.SearchIndicies = null;
			this.EntryImportInProgress = false;
			this.SuppressComparisonDialog = false;
			this.CompareEntriesAction = 0;
			bool registered;
			if (Module1.ek() == null)
			{
				registered = false;
			}
			else
			{
				registered = true;
			}
			this.GMRegistered = registered;
			this.XmlLockFileState = false;
			this.SelectedThemes = null;
			this.ParentForm = ParentForm;
			this.DeletePictureList = null;
			this.AddPictureList = null;
			// With the invariant culture, string comparisons, sorting and filter expressions in
			// the data set's tables do not depend on the machine's regional settings.
			this.GlossarData.Locale = CultureInfo.InvariantCulture;
			this.ReadOnly = false;
		}

		/// <summary>
		/// Called from teardown. Null fields are skipped, so a partly used instance can still be
		/// released. _XmlUnlock runs before any file or directory is deleted.
		/// </summary>
		private void _ReleaseResources()
		{
			if (this.AddPictureList != null)
			{
				this.AddPictureList = null;
			}
			if (this.DeletePictureList != null)
			{
				this.DeletePictureList = null;
			}
			if (this.FCompareEntries != null)
			{
				this.FCompareEntries.Dispose();
			}
			if (this.FSynchronizeEntries != null)
			{
				this.FSynchronizeEntries.Dispose();
			}
			if (this.FGlossarSettings != null)
			{
				this.FGlossarSettings.Dispose();
			}
			if (this.FGlossarOpen != null)
			{
				this.FGlossarOpen.Dispose();
			}
			if (this.SelectedThemesData != null)
			{
				this.SelectedThemesData.Clear();
				if (this.SelectedThemesData != null)
				{
					this.SelectedThemesData.Dispose();
				}
			}
			if (this.SearchIndicies != null)
			{
				this.SearchIndicies.Clear();
				if (this.SearchIndicies != null)
				{
					this.SearchIndicies.Dispose();
				}
			}
			this._XmlUnlock();
			if (this.XmlPath != null)
			{
				try
				{
					// Leftover .tmp files in the "bilder" subfolder are deleted. Any failure, such
					// as a missing folder or a locked file, is swallowed so that the release
					// carries on.
					string[] files = Directory.GetFiles(this.GetFullDirectoryPath() + "/bilder", "*.tmp");
					if (files != null)
					{
						for (int i = 0; i < files.Length; i++)
						{
							File.Delete(files[i]);
						}
					}
				}
				catch (Exception)
				{
				}
				// A path ending in ".tmp" makes the whole directory under the glossar root get
				// deleted recursively. This step is not inside the try, so an IO error here
				// escapes and the clearing of GlossarData below is skipped.
				if (this.XmlPath.EndsWith(".tmp", StringComparison.InvariantCultureIgnoreCase))
				{
					string fullName = this.GetFullName("");
					Directory.Delete(Module1.GetGlossarDir(this.Configuration) + fullName + "/", true);
				}
			}
			if (this.GlossarData != null)
			{
				this.GlossarData.Clear();
				if (this.GlossarData != null)
				{
					this.GlossarData.Dispose();
				}
			}
		}

		/// <summary>
		/// Both arguments are column values, and DBNull marks a missing value. Empty lines are
		/// dropped. A line starting with "!" is shown as "≠ …" and one starting with "=" as "= …",
		/// each with its non-empty comment in parentheses. Other lines pass through without their
		/// comment. Example: extensions "!abc\r\n=def\r\nghi" with comments "x\r\n\r\ny" give "≠
		/// abc (x)\r\n= def\r\nghi".
		/// </summary>
		private string _MergeExtensionsWithItsComment(object ObjExtensions, object ObjExtensionsComment)
		{
			string result = "";
			if (ObjExtensions == DBNull.Value)
			{
				return result;
			}
			string extensionsText = (string)ObjExtensions;
			string commentsText = null;
			if (ObjExtensionsComment != DBNull.Value)
			{
				commentsText = (string)ObjExtensionsComment;
			}
			string[] separator = new string[]
			{
				"\r\n"
			};
			string[] extensions = extensionsText.Split(separator, StringSplitOptions.None);
			string[] comments = null;
			if (commentsText != null)
			{
				comments = commentsText.Split(separator, StringSplitOptions.None);
			}
			for (int i = 0; i < extensions.Length; i++)
			{
				if (extensions[i].Length >= 1)
				{
					if (extensions[i].StartsWith("!"))
					{
						extensions[i] = "≠ " + extensions[i].Substring(1);
						if (comments != null && comments.Length > i && comments[i].Length > 0)
						{
							extensions[i] = extensions[i] + " (" + comments[i] + ")";
						}
					}
					if (extensions[i].StartsWith("="))
					{
						extensions[i] = "= " + extensions[i].Substring(1);
						if (comments != null && comments.Length > i && comments[i].Length > 0)
						{
							extensions[i] = extensions[i] + " (" + comments[i] + ")";
						}
					}
					result = result + extensions[i] + "\r\n";
				}
			}
			// Only the trailing separator is cut, so a single line comes back without any "\r\n".
			if (result.EndsWith("\r\n"))
			{
				result = result.Substring(0, result.Length - 2);
			}
			return result;
		}

		private string _NumberGlossarName(string GlossarName)
		{
			string result;
			int num = GlossarName.LastIndexOfAny(new char[]
			{
				'1',
				'2',
				'3',
				'4',
				'5',
				'6',
				'7',
				'8',
				'9',
				'0'
			});
			if (num == -1)
			{
				result = GlossarName + "1";
			}
			else
			{
				// The whole number that ends with the last digit is counted up, and any text after
				// it stays. Example: "Glossar9" gives "Glossar10", "Glossar19" gives "Glossar20" and
				// "Glossar2a" gives "Glossar3a". A name with no digit gets "1" appended.
				int start = num;
				while (start > 0 && GlossarName[start - 1] >= '0' && GlossarName[start - 1] <= '9')
					start--;
				// A run of digits too long for a long makes Convert.ToInt64 throw an
				// OverflowException.
				long num2 = Convert.ToInt64(GlossarName.Substring(start, num - start + 1)) + 1;
				result = GlossarName.Substring(0, start) + num2.ToString() + GlossarName.Substring(num + 1);
			}
			return result;
		}

		/// <summary>
		/// Returns {extensions, comments}. If only one side is null, the other side is returned as
		/// it is, and its comment may be null. If both are null, two empty strings are returned.
		/// Otherwise every old line is kept and each new line is appended unless it is already
		/// present. The merged strings end with "\r\n". result starts out null, and in C# null plus
		/// a string gives that string.
		/// </summary>
		private string[] _CombineLanguageExtensions(string OldExtension, string OldExtensionComment, string NewExtension, string NewExtensionComment)
		{
			string[] result = new string[2];
			if (OldExtension == null)
			{
				if (NewExtension == null)
				{
					result[0] = "";
					result[1] = "";
				}
				else
				{
					result[0] = NewExtension;
					result[1] = NewExtensionComment;
				}
			}
			else
			{
				if (NewExtension == null)
				{
					result[0] = OldExtension;
					result[1] = OldExtensionComment;
				}
				else
				{
					string[] separator = new string[]
					{
						"\r\n"
					};
					string[] oldExtensions = OldExtension.Split(separator, StringSplitOptions.None);
					string[] newExtensions = NewExtension.Split(separator, StringSplitOptions.None);
					string[] oldComments;
					if (OldExtensionComment != null)
					{
						oldComments = OldExtensionComment.Split(separator, StringSplitOptions.None);
					}
					else
					{
						oldComments = new string[oldExtensions.Length];
						for (int i = 0; i < oldExtensions.Length; i++)
						{
							oldComments[i] = "";
						}
					}
					string[] newComments;
					if (NewExtensionComment != null)
					{
						newComments = NewExtensionComment.Split(separator, StringSplitOptions.None);
					}
					else
					{
						newComments = new string[newExtensions.Length];
						for (int i = 0; i < newExtensions.Length; i++)
						{
							newComments[i] = "";
						}
					}
					for (int i = 0; i < oldExtensions.Length; i++)
					{
						result[0] = result[0] + oldExtensions[i] + "\r\n";
						// When there are fewer comment lines than extension lines, an empty
						// comment line is written so that line i of both outputs stays paired.
						if (oldComments.Length <= i)
						{
							result[1] += "\r\n";
						}
						else
						{
							result[1] = result[1] + oldComments[i] + "\r\n";
						}
					}
					for (int j = 0; j < newExtensions.Length; j++)
					{
						bool alreadyPresent = false;
						for (int k = 0; k < oldExtensions.Length; k++)
						{
							// A new line counts as present only if its text matches an old line
							// and either both comments match or both are missing at those indices.
							// Example: old "a\r\nb" with comments "x\r\n" and new "b\r\nc" with no
							// comments give "a\r\nb\r\nc\r\n" and "x\r\n\r\n\r\n".
							if (newExtensions[j] == oldExtensions[k] && ((newComments.Length <= j && oldComments.Length <= k) || (newComments.Length > j && oldComments.Length > k && newComments[j] == oldComments[k])))
							{
								alreadyPresent = true;
								break;
							}
						}
						if (!alreadyPresent)
						{
							result[0] = result[0] + newExtensions[j] + "\r\n";
							if (newComments.Length <= j)
							{
								result[1] += "\r\n";
							}
							else
							{
								result[1] = result[1] + newComments[j] + "\r\n";
							}
						}
					}
				}
			}
			return result;
		}
	}
}
