using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// Compares an existing entry with a new one of the same words (Glossar.2.cs, _AddEntry).
	/// Only the type is here so far: the dialog itself comes with the entry editing.
	/// </summary>
	public partial class FormCompareEntries : Form
	{
	}
}
