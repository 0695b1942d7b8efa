using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Tortetro.Tests")]

namespace Tortetro
{
	internal static class Program
	{
		/// <summary>
		/// Starts tortetro.exe: loads the configuration (the user's saved one, else
		/// daten/konfiguration.xml), holds the mutex "Tortetro" while it runs (the uninstaller
		/// looks for it), makes a glossary backup when one is due, checks for an update and runs the main window. The arguments are files to import.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			using (Mutex mutex = new Mutex(true, "Tortetro"))
			{
				Module1.LoadUserSettings();
				Module1.Backup(Module1.Configuration);
				FormMain main = new FormMain(args);
				// Showing the main window runs the update check (FormMain_Shown); an update closes
				// it, and then the program ends here.
				main.Show();
				if (!main.IsDisposed)
					Application.Run(main);
			}
		}
	}
}
