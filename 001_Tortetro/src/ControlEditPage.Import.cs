namespace Tortetro
{
	public partial class ControlEditPage
	{
		/// <summary>
		/// Imports a file into this page (filter index: 0 by ending, 1-4 the open dialog's
		/// filter, -1 synchronise). Not there yet: the import comes with its own issue; until
		/// then nothing is imported and the editor closes the page.
		/// </summary>
		public bool Import(string fileName, int filterIndex)
		{
			return false;
		}
	}
}
