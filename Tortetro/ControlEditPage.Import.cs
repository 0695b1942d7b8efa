namespace Tortetro
{
	public partial class ControlEditPage
	{
		/// <summary>
		/// Imports a file into this page (filter index: 0 by ending, 1-4 the open dialog's
		/// filter, -1 synchronise). A page without a glossary yet gets a new one made from the
		/// file; a page with one gets the file's entries added. false if nothing was imported
		/// (the editor then closes a new page).
		/// </summary>
		public bool Import(string fileName, int filterIndex)
		{
			bool imported = this.glossar.Import(fileName, filterIndex);
			if (this.glossar.GetFullName() != "")
				this._ShowGlossar();
			return imported;
		}
	}
}
