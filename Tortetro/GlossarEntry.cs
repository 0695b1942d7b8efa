/*
 * Stores one glossary item as a list of per-language entries, each with an optional, growing list
 * of extensions that carry a type, text and comment. GlossarEntry owns the language array and
 * passes index-based queries on to the GlossarEntryLanguage at that index. AddLanguage must run
 * before any call that uses that language index. The extension getters return 0 or an empty string
 * for an index at or past the count. Picture paths are returned only when the file exists on disk.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Tortetro
{
	public class GlossarEntryLanguage
	{
		private String Language;
		private String Entry;
		/// <summary>
		/// Null until the first AddExtension, then grows by one element per call, so insertion
		/// order and existing indexes stay stable.
		/// </summary>
		private GlossarEntryExtension[] Extension;

		public GlossarEntryLanguage()
		{
			Language = null;
			Entry = null;
			Extension = null;
		}

		public void SetLanguage(String Language)
		{
			this.Language = Language;
		}

		public void SetEntry(String Entry)
		{
			this.Entry = Entry;
		}

		/// <summary>
		/// Appends one extension by resizing the array to Length+1; after three calls it holds
		/// three elements at indexes 0 to 2.
		/// </summary>
		public void AddExtension(int Type, String Entry, String Comment)
		{
			if (Extension == null)
			{
				Extension = new GlossarEntryExtension[1];
			}
			else
			{
				Array.Resize<GlossarEntryExtension>(ref Extension, Extension.Length + 1);
			}

			int Index = Extension.Length - 1;
			Extension[Index] = new GlossarEntryExtension();
			Extension[Index].Set(Type, Entry, Comment);
		}

		public int GetExtensionCount()
		{
			if (Extension == null)
			{
				return 0;
			}
			else
			{
				return Extension.Length;
			}
		}

		public String GetEntry()
		{
			return this.Entry;
		}

		public String GetLanguage()
		{
			return this.Language;
		}

		/// <summary>
		/// Returns 0 for an index at or beyond the count, so callers can probe past the end. Only
		/// the upper bound is checked, so ExtensionIndex must be non-negative.
		/// </summary>
		public int GetExtensionType(int ExtensionIndex)
		{
			int Length;
			if (Extension == null)
			{
				Length = 0;
			}
			else
			{
				Length = Extension.Length;
			}

			if (ExtensionIndex >= Length)
			{
				return 0;
			}

			return Extension[ExtensionIndex].GetExtensionType();
		}
	
		/// <summary>
		/// Uses the same bounds handling as GetExtensionType but returns an empty string instead of
		/// 0.
		/// </summary>
		public String GetExtensionEntry(int ExtensionIndex)
		{
			int Length;
			if (Extension == null)
			{
				Length = 0;
			}
			else
			{
				Length = Extension.Length;
			}

			if (ExtensionIndex >= Length)
			{ 
				return "";
			}

			return Extension[ExtensionIndex].GetEntry();
		}

		public String GetExtensionComment(int ExtensionIndex)
		{
			int Length;
			if (Extension == null)
			{
				Length = 0;
			}
			else
			{
				Length = Extension.Length;
			}

			if (ExtensionIndex >= Length)
			{
				return "";
			}

			return Extension[ExtensionIndex].GetComment();
		}
	}


	public class GlossarEntry
	{
		/// <summary>
		/// Null until AddLanguage is first called; each language's index follows the order of the
		/// AddLanguage calls.
		/// </summary>
		private GlossarEntryLanguage[] Languages;
		private String Theme;
		private String Comment;
		private String PicturePath;
		private String ID;
		/// <summary>
		/// Used here only when comparing answers.
		/// </summary>
		private CONFIGURATION Configuration;

		public GlossarEntry(CONFIGURATION Configuration)
		{
			Languages = null;
			Theme = null;
			Comment = null;
			PicturePath = null;
			this.Configuration = Configuration;
		}

		public void AddLanguage(String Language, String Entry)
		{
			if (Languages == null)
			{
				Languages = new GlossarEntryLanguage[1];
			}
			else
			{
				Array.Resize<GlossarEntryLanguage>(ref Languages, Languages.Length + 1);
			}
	
			int Index = Languages.Length - 1;
			Languages[Index] = new GlossarEntryLanguage();
			Languages[Index].SetEntry(Entry);
			Languages[Index].SetLanguage(Language);
		}

		/// <summary>
		/// LanguageIndex must refer to a language already added with AddLanguage, because it is not
		/// bounds-checked here.
		/// </summary>
		public void AddExtension(int LanguageIndex, int Type, String Entry, String Comment)
		{
			Languages[LanguageIndex].AddExtension(Type, Entry, Comment);
		}

		public void SetTheme(String Theme)
		{
			this.Theme = Theme;
		}

		public void SetComment(String Comment)
		{
			this.Comment = Comment;
		}

		public void SetPicturePath(String PicturePath)
		{
			this.PicturePath = PicturePath;
		}

		public void SetID(String ID)
		{
			this.ID = ID;
		}

		public String GetComment()
		{
			return Comment;
		}

		public String GetTheme()
		{
			return Theme;
		}

		public String GetLanguage(int LanguageIndex)
		{
			return Languages[LanguageIndex].GetLanguage();
		}

		public String GetEntry(int LanguageIndex)
		{
			return Languages[LanguageIndex].GetEntry();
		}

		public int GetExtensionCount(int LanguageIndex)
		{
			return Languages[LanguageIndex].GetExtensionCount();
		}

		public int GetExtensionType(int LanguageIndex, int ExtensionIndex)
		{
			return Languages[LanguageIndex].GetExtensionType(ExtensionIndex);
		}
	
		public String GetExtensionEntry(int LanguageIndex, int ExtensionIndex)
		{
			return Languages[LanguageIndex].GetExtensionEntry(ExtensionIndex);
		}

		public String GetExtensionComment(int LanguageIndex, int ExtensionIndex)
		{
			return Languages[LanguageIndex].GetExtensionComment(ExtensionIndex);
		}

		public String GetPicturePath()
		{
			// The stored path is returned only if the file exists at call time, so a missing
			// picture yields null.
			if (PicturePath != null && File.Exists(PicturePath) == true)
			{
				return PicturePath;
			}

			return null;
		}

		public String GetThumbnailPicturePath()
		{
			// A path shorter than four characters cannot hold a suffix of that length, so it
			// yields null.
			if (PicturePath == null || PicturePath.Length < 4)
			{
				return null;
			}

			// Inserts "_thumbnail" before the last four characters: "img/cat.jpg" becomes
			// "img/cat_thumbnail.jpg".
			String thumbnailPath = PicturePath.Substring(0, PicturePath.Length - 4);
			thumbnailPath += "_thumbnail" + PicturePath.Substring(PicturePath.Length - 4);
			if (thumbnailPath != null && File.Exists(thumbnailPath) == true)
			{
				return thumbnailPath;
			}

			return null;
		}

		public String GetID()
		{
			return ID;
		}

		/// <summary>
		/// Checks the main entry first, then only extensions of type 1. Extensions of any other
		/// type are never accepted as answers. Module1.IsAnswerCorrect decides the match using Configuration.
		/// </summary>
		public bool IsVocableAnswerCorrect(int LanguageIndex, String Answer)
		{
			GlossarEntryLanguage language;

			String CorrectAnswer = Languages[LanguageIndex].GetEntry();
			if (Module1.IsAnswerCorrect(Answer, CorrectAnswer, Configuration) == true)
			{
				return true;
			}
			int i = 0;

			language = Languages[LanguageIndex];
			// The do-while runs its body before testing, so this guard skips languages that have
			// no extensions.
			if(0 < language.GetExtensionCount())
			{
				do
				{
					if (language.GetExtensionType(i) == 1)
					{
						CorrectAnswer = language.GetExtensionEntry(i);
						if (Module1.IsAnswerCorrect(Answer, CorrectAnswer, Configuration) == true)
						{
							// Breaking leaves i below the count, and the check after the loop
							// reads that as a match. Running off the end leaves i equal to the
							// count. For example, with two extensions a match at index 1 leaves i
							// = 1 < 2.
							break;
						}
					}

					i++;
					language = Languages[LanguageIndex];

				} while (i < language.GetExtensionCount());

				if (i < language.GetExtensionCount())
				{
					return true;
				}
			}

			return false;
		}
	}
}
