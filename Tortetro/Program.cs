using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Tortetro.Tests")]
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

namespace Tortetro
{
	internal static class Program
	{
		/// <summary>
		/// Starts tortetro.exe: loads the configuration (the user's saved one, else
		/// daten/konfiguration.xml), holds the mutex "Tortetro" while it runs (the uninstaller
		/// looks for it), makes a glossary backup when one is due, checks for an update and runs the main window. The arguments are files to import.
		/// Errors that nothing catches are logged and shown in the error window (CatchErrors).
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			CatchErrors();
			try
			{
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
			catch (Exception exception)
			{
				ShowError(2, exception);
			}
		}

		/// <summary>
		/// Errors of the window thread go to the error window as type 1 (unbehandelt), errors no
		/// one catches as type 2 (schwer).
		/// </summary>
		internal static void CatchErrors()
		{
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += ThreadException;
			AppDomain.CurrentDomain.UnhandledException += UnhandledException;
		}

		internal static void ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ShowError(1, e.Exception);
		}

		internal static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			ShowError(2, (Exception)e.ExceptionObject);
		}

		private static void ShowError(int type, Exception exception)
		{
			Module1.ShowErrorNew(type, "", exception.Message, exception.Source, exception.StackTrace, Convert.ToString(exception.TargetSite), exception.HelpLink, "Program.cs", "Main(..)");
		}
	}
}
