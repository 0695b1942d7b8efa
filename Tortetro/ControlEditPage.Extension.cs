namespace Tortetro
{
	public partial class ControlEditPage
	{
		/// <summary>
		/// The extension window of the page (synonyms, antonyms and other variants of the entry
		/// in the fields, and its picture), owned by the editor window.
		/// </summary>
		public FormEditExtension formEditExtension;

		public void SetExtendedWindowVisibility(bool visible)
		{
			if (visible && this.formEditExtension.Owner == null)
				this.formEditExtension.Owner = this.ParentForm;
			bool wasVisible = this.formEditExtension.Visible;
			this.formEditExtension.Visible = visible;
			// The window's place and size (EDITOR.EXTWIN...) are kept when it is hidden.
			if (wasVisible && !visible)
				Module1.SaveUserSettings(this.Configuration);
		}

		/// <summary>Ctrl+Shift+E and the page's button: shows the window or hides it.</summary>
		public void ShowOrHideExtendedWindow()
		{
			this.SetExtendedWindowVisibility(!this.formEditExtension.Visible);
		}
	}
}
