namespace Tortetro
{
	public partial class ControlEditPage
	{
		/// <summary>
		/// Exports the glossary. Not there yet: the export comes with its own issue.
		/// </summary>
		public void Export()
		{
		}
	}
}
