using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// The extension window of a glossary page (synonyms, antonyms, picture of the entry).
	/// Only what the editor reads is here so far: the window comes with the entry editing.
	/// </summary>
	public partial class FormEditExtension : Form
	{
		/// <summary>True while the window is hidden because another tab was selected.</summary>
		public bool HiddenByTabSelect;
	}
}
