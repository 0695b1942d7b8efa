using System;

namespace Tortetro
{
	/// <summary>
	/// One extension of an entry's language: its type (1 '=' synonym, 2 '!' antonym, 3 '?', 0 other),
	/// its text and its comment.
	/// </summary>
	public class GlossarEntryExtension
	{
		private int Type;
		private String Entry;
		private String Comment;

		public GlossarEntryExtension()
		{
			Type = 0;
			Entry = null;
			Comment = null;
		}

		public void Set(int Type, String Entry, String Comment)
		{
			this.Type = Type;
			this.Entry = Entry;
			this.Comment = Comment;
		}

		/// <summary>
		/// The extension type.
		/// </summary>
		public int GetExtensionType()
		{
			return this.Type;
		}

		public String GetEntry()
		{
			return this.Entry;
		}

		public String GetComment()
		{
			return this.Comment;
		}
	}
}
