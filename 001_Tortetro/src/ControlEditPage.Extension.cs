namespace Tortetro
{
	public partial class ControlEditPage
	{
		/// <summary>
		/// The extension window of the page. It is never shown yet: the window and these two
		/// methods come with the entry editing.
		/// </summary>
		public FormEditExtension formEditExtension;

		public void SetExtendedWindowVisibility(bool visible)
		{
		}

		public void ShowOrHideExtendedWindow()
		{
		}
	}
}
