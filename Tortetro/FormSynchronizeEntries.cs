namespace Tortetro
{
	/// <summary>
	/// Compares an entry with its changed copy of the same ID from a synchronised file
	/// (Glossar._AddEntry): the comparison window of FormCompareEntries, with the choice
	/// to take over the copy (4) or to merge both (5). The dialog writes the result into the
	/// existing row; the picture to store is left in bitmap.
	/// </summary>
	public partial class FormSynchronizeEntries : FormCompareEntries
	{
		public FormSynchronizeEntries(GLR1.ENTRYRow ExistingRow, string ExistingPicturePath, string Theme, string Language1, string Language1Extension, string Language2, string Language2Extension, string Comment, string Language1ExtensionComment, string Language2ExtensionComment, string PicturePath, string ID, string HeadLanguage1, string HeadLanguage2, bool EntryImportInProgress, CONFIGURATION Configuration)
			: base(ExistingRow, ExistingPicturePath, Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment, PicturePath, ID, HeadLanguage1, HeadLanguage2, 1, true, Configuration)
		{
			this.Name = "FormSynchronizeEntries";
			this.Text = "Einträge abgleichen";
			this.labelInfo.Text = EntryImportInProgress ? "Der importierte Eintrag unterscheidet sich vom vorhandenen Eintrag gleicher Kennung. Welcher Stand soll gelten?" : "Der Eintrag unterscheidet sich vom vorhandenen Eintrag gleicher Kennung. Welcher Stand soll gelten?";
			this.groupBoxNew.Text = "Abzugleichender Eintrag";
			this.radioButtonNew.Visible = false;
			this.checkBoxSameActionForAll.Visible = false;
			this.radioButtonOverwrite.Text = "Abzugleichenden Eintrag übernehmen";
			this.radioButtonMerge.Text = "Einträge zusammenführen";
		}

		/// <summary>4 take over the copy, 5 merge.</summary>
		public override int GetActionResult()
		{
			return this.radioButtonMerge.Checked ? 5 : 4;
		}
	}
}
