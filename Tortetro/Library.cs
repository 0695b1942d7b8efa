using System;
using System.IO;

namespace Tortetro
{
	/// <summary>
	/// Names and places of the glossaries: each glossary lives in its own folder under the
	/// glossary root, as "&lt;root&gt;/&lt;name&gt;/&lt;name&gt;.xml", and its name is made from the title
	/// and both languages (which is why the settings dialog forbids [ ] and - in languages).
	/// </summary>
	public static class Library
	{
		/// <summary>
		/// The full glossary name, for example "Tiere [Deutsch-Englisch]".
		/// </summary>
		public static string CreateGlossarName(string Title, string Language1, string Language2)
		{
			return Title + " [" + Language1 + "-" + Language2 + "]";
		}

		/// <summary>
		/// The XML file of the glossary with this title and these languages.
		/// </summary>
		public static string CreateFileNamen(string Title, string Language1, string Language2, CONFIGURATION Configuration)
		{
			string name = CreateGlossarName(Title, Language1, Language2);
			return Path.Combine(Module1.GetGlossarDir(Configuration) + name, name + ".xml");
		}

		/// <summary>
		/// True if the glossary exists, or is being created (its ".tmp" file is there).
		/// </summary>
		public static bool GlossarExist(string Title, string Language1, string Language2, CONFIGURATION Configuration)
		{
			string fileName = CreateFileNamen(Title, Language1, Language2, Configuration);
			return File.Exists(fileName) || File.Exists(fileName + ".tmp");
		}
	}
}
