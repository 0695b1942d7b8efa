using System;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// The program's main window, found by its name "FormMain" (owner of the options, window of
	/// the hotkey, closed by the update and the configuration wizard). It stays hidden, opens the
	/// glossary editor at start and ends the program when the editor is closed.
	/// </summary>
	internal class FormMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

		private FormEditMain formEditMain;
		private string[] shellImportFiles;
		private bool closing;

		public FormMain(string[] args)
		{
			InitializeComponent();

			this.formEditMain = null;
			this.shellImportFiles = (args != null && args.Length > 0) ? args : null;
			this.closing = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1, 1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormMain";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Tortetro";
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Hides the window, checks for an update (an update closes this window) and opens the
		/// editor with the files from the command line (which suppress the start wizard).
		/// </summary>
		private void FormMain_Shown(object sender, EventArgs e)
		{
			this.Hide();
			Module1.CheckForUpdate(Module1.Configuration);
			if (this.IsDisposed)
				return;
			this.formEditMain = new FormEditMain(Module1.Configuration);
			this.formEditMain.FormClosed += new FormClosedEventHandler(this.formEditMain_FormClosed);
			this.formEditMain.ShellImportFilesIfAny(this.shellImportFiles);
			this.formEditMain.Show();
		}

		private void formEditMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.formEditMain = null;
			if (!this.closing)
				this.Close();
		}

		/// <summary>
		/// Closing the main window (update, configuration wizard) closes the editor first, with its
		/// save questions; if the user keeps a glossary open, the program keeps running.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.formEditMain != null)
			{
				this.closing = true;
				if (!this.formEditMain.SendClose())
					e.Cancel = true;
				this.closing = false;
			}
		}
	}
}
