using System.Windows.Forms;

namespace Tortetro
{
	public partial class ControlEditPage
	{
		/// <summary>
		/// Exports the glossary: asks for the target file (Tortetro-Dokument, HTML page or CSV
		/// file) and writes it. Returns false if the user cancels or the export fails.
		/// </summary>
		public bool Export()
		{
			using (SaveFileDialog saveFileDialogExport = new SaveFileDialog())
			{
				saveFileDialogExport.Filter = "Tortetro-Dokument|*.glr|HTML-Seite|*.html;*.htm|CSV-Dokument|*.csv";
				saveFileDialogExport.Title = "Exportieren";
				saveFileDialogExport.FileName = this.glossar.GetFullName();
				Module1.OpenMultiPrintFiles();
				DialogResult result = saveFileDialogExport.ShowDialog(this.ParentForm);
				Module1.CloseMultiPrintFiles();
				if (result != DialogResult.OK)
					return false;
				return this.glossar.Export(saveFileDialogExport.FileName, saveFileDialogExport.FilterIndex);
			}
		}
	}
}
