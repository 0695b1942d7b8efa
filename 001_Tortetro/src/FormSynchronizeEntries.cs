using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// Compares an entry with its changed copy from a synchronised file (Glossar.2.cs, _AddEntry).
	/// Only the type is here so far: the dialog itself comes with the import.
	/// </summary>
	public partial class FormSynchronizeEntries : Form
	{
	}
}
