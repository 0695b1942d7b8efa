using System;
using System.Windows.Forms;

namespace Uninstaller {
	static class Program {
		/// <summary>
		/// Starts the uninstaller. The argument is the install folder; without one, the folder of
		/// the uninstaller itself.
		/// </summary>
		[STAThread]
		static void Main(string[] args) {
			Application.EnableVisualStyles();
			Form1 form = new Form1(args.Length > 0 ? args[0] : Application.StartupPath);
			// The form closes itself in its constructor when the configuration cannot be read.
			if(!form.IsDisposed)
				Application.Run(form);
		}
	}
}
