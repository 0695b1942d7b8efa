/*
 * Shows an error dialog whose body is an HTML page built in memory and rendered in an embedded
 * browser. The constructor only stores the message parts and a kind code. On Load, that code picks
 * the title, the icon, whether the restart button shows and the headline text, and then the user
 * and exception messages are appended. A "#send" link in the page is caught in the Navigating
 * handler, which uploads fehler.log and shows the result in a FormProgress window that then fades
 * out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Tortetro
{
	public class FormException : System.Windows.Forms.Form
	{
		private Panel panel1;
		private WebBrowser webBrowser;
		private Button buttonOk;

		private string UserMessage;
		private string ExceptionMessage;
		private string Source;
		private string StackTrace;
		private string TargetSite;
		private string HelpLink;


        private Button buttonRestart;
        private PictureBox pictureBox1;

		/// <summary>
		/// Kind code read in FormException_Load: 0 gives an exclamation icon and no headline, 1
		/// keeps the restart button, 2 hides it. Any other value matches no case, so there is no
		/// icon, no headline and no send link.
		/// </summary>
		private int ExceptionType;

		private System.ComponentModel.Container components = null;


        public FormException(int ExceptionType, string UserMessage, string ExceptionMessage, string Source, string StackTrace, string TargetSite, string HelpLink)
        {
            // If InitializeComponent throws, the base form is disposed before the exception is
            // rethrown, so controls already created are released.
            try
            {

                this.InitializeComponent();

				this.ExceptionType = ExceptionType;

				this.UserMessage = UserMessage;
				this.ExceptionMessage = ExceptionMessage;
				this.Source = Source;
				this.StackTrace = StackTrace;
				this.TargetSite = TargetSite;
				this.HelpLink = HelpLink;
			}
			catch
			{

				base.Dispose(true);
				throw;
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally makes base.Dispose(true) run even if disposing components throws.
				try
				{

					if (components != null) components.Dispose();

				}
				finally
				{
					base.Dispose(true);

				}
			}
			else base.Dispose(false);

		}

		#region Vom Windows Form Designer generierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormException));
			this.panel1 = new System.Windows.Forms.Panel();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonRestart = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.webBrowser);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(358, 161);
			this.panel1.TabIndex = 1;
			// 
			// webBrowser
			// 
			this.webBrowser.AllowWebBrowserDrop = false;
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(356, 159);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			this.webBrowser.Navigating += new WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(376, 147);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(101, 26);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonRestart
			// 
			this.buttonRestart.Location = new System.Drawing.Point(376, 104);
			this.buttonRestart.Name = "buttonRestart";
			this.buttonRestart.Size = new System.Drawing.Size(101, 37);
			this.buttonRestart.TabIndex = 1;
			this.buttonRestart.Text = "Tortetro Neustarten";
			this.buttonRestart.UseVisualStyleBackColor = true;
			this.buttonRestart.Click += new System.EventHandler(this.buttonRestart_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Location = new System.Drawing.Point(402, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// FormException
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(489, 185);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonRestart);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormException";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Unbehandelter Ausnahmefehler";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormException_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOk_Click(object sender, EventArgs e)
		{
			this.Close();

		}

		private void FormException_Load(object sender, EventArgs e)
		{
			StreamWriter stream;
			// The page is written into memory rather than to a file, and later handed to the
			// browser as DocumentStream.
			MemoryStream streamHtml = new MemoryStream();
			stream = new StreamWriter(streamHtml);

			stream.Write("<html><title>Tortetro - Unbehandelter Ausnahmefehler</title><body style=\"margin: 3px;\">" +
				"<p style=\"font-family:Arial; font-size:10pt; font-weight:normal; color:rgb(255,0,0);\">");

			// Kind 0 only changes the title, icon and restart button and writes no headline.
			switch (this.ExceptionType)
			{
				// UnknownError
				case 0:
					this.Text = "Fehler";
					this.pictureBox1.Image = SystemIcons.Exclamation.ToBitmap();
					this.buttonRestart.Visible = false;
					break;

				case 1:	// UnhandledError

					this.Text = "Unbehandelter Ausnahmefehler";
					this.pictureBox1.Image = SystemIcons.Error.ToBitmap();
					stream.Write("<br><b>Es ist ein unbehandelter Ausnahmefehler aufgetreten. " + 
						                "Unter Umst&auml;nden l&auml;uft das Programm nicht mehr stabil. Daher sichern Sie bitte Ihre Arbeit und starten " +
						                "den Tortetro neu.</b><br>");
					stream.Write("<br><img src=\"file:///" + Module1.TranslateSpecialChars(Application.StartupPath + "\\"+"daten\\", null) +
										"linie_schwarz.png\" height=\"3\" width=\"100%\" style=\"margin-left:0px;margin-right:0px;margin-top:2px;margin-bottom:0px;\">");
					break;

				case 2:	// FatalError

					this.Text = "Schwerer Ausnahmefehler";
					this.pictureBox1.Image = SystemIcons.Error.ToBitmap();
					this.buttonRestart.Visible = false;
					stream.Write("<br><b>Es ist ein schwerer Ausnahmefehler aufgetreten. " +
									"Unter Umst&auml;nden l&auml;uft das Programm nicht mehr stabil. Daher sichern Sie bitte Ihre Arbeit und starten " +
									"den Tortetro neu.</b><br>");
					// Unlike kind 1, the separator image path here comes from Module1.FilePath()
					// instead of StartupPath plus "daten\".
					stream.Write("<br><img src=\"file:///" + Module1.TranslateSpecialChars(Module1.FilePath(), null) + 
						                "linie_schwarz.png" + "\" height=\"3\" width=\"100%\" style=\"margin-left:0px;margin-right:0px;margin-top:2px;margin-bottom:0px;\">");
					break;
			}

			// A null or empty message adds nothing, so the page may hold only a headline.
			if (this.UserMessage != null && this.UserMessage.Length != 0)
                stream.Write("<br><span style=\"font-size:10pt; color:rgb(0,0,0); \">" + Module1.TranslateSpecialChars(this.UserMessage, null) + "</span>");

			if (this.ExceptionMessage != null && this.ExceptionMessage.Length != 0)
			{
				string linie = Module1.TranslateSpecialChars(Application.StartupPath + @"\" + "daten" + @"\", null);
				stream.Write("<br><img src=\"file:///" + linie + "linie_schwarz.png\" height=\"1\" width=\"100%\" style=\"margin-left:0px;margin-right:0px;margin-top:2px;margin-bottom:0px;\" vspace=\"8\">");
                stream.Write("<br><span style=\"font-size:8pt; color:rgb(80,80,80);\">" + Module1.TranslateSpecialChars(this.ExceptionMessage, null) + "</span>");
			}

            // Only kinds 1 and 2 get the send link. Its href "#send" is matched in
            // webBrowser_Navigating.
            switch (this.ExceptionType)
            {
                case 2: // FatalError
                case 1: // UnhandledError
					string linie = Module1.TranslateSpecialChars(Application.StartupPath + @"\" + "daten" + @"\", null);
					stream.Write("<br><img src=\"file:///" + linie + "linie_schwarz.png\" height=\"3\" width=\"100%\" style=\"margin-left:0px;margin-right:0px;margin-top:2px;margin-bottom:0px;\" vspace=\"8\">");
					string bugreport = Module1.TranslateSpecialChars(Application.StartupPath + "\\" + "daten" + "\\", null);
					stream.Write("<br><img src=\"file:///" + bugreport + "bugreport.png\" height=\"16\" width=\"16\" border=\"0\" align=\"middle\">" +
                        "<a href=\"#send\" style=\"font-size:9pt; color:rgb(68,120,170);\">Fehlerbericht senden</a>");
                    break;
            }

			stream.Write("</p></body></html>");
			// The writer is flushed but not closed, because closing it would also close
			// streamHtml, which the browser still has to read.
			stream.Flush();

			// Rewinding is needed because writing left the position at the end, and the browser
			// would otherwise read nothing.
			streamHtml.Position = 0;
			this.webBrowser.DocumentStream = streamHtml;

		}
        private void buttonRestart_Click(object sender, EventArgs e) { Application.Restart(); }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Navigation is cancelled so the page stays shown while the report is sent.
            if (e.Url.Fragment.StartsWith("#send"))
            {
                e.Cancel = true;
                var progress = new FormProgress(1, "Fehlerbericht wird gesendet...");
                progress.Show(this);
                // The upload below blocks the UI thread, so DoEvents lets the progress window
                // paint first.
                Application.DoEvents();

                System.Net.WebClient client = new System.Net.WebClient();
                System.Uri uri = new Uri("http://reports.example/bugreport.php5");

                string fehlerInhalt = System.IO.File.ReadAllText(Module1.GetConfigDir() + "fehler.log");
				
				System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
                reqparm.Add("REPORT", fehlerInhalt);
                // ID is the text form of the value Module1.GetHashCode returns for the report
                // text.
                reqparm.Add("ID", Convert.ToString(Module1.GetHashCode(fehlerInhalt)));
                // The text shows whether the server took the report.
                string sent = "Versenden erfolgreich.";
                // Only a WebException switches the message to failure; any other exception leaves
                // this handler.
                try { client.UploadValues(uri, reqparm); }
                catch (System.Net.WebException) { sent = "Versenden fehlgeschlagen."; }
                client.Dispose();

                // The pauses keep each progress message visible for about a second.
                System.Threading.Thread.Sleep(1000);
                progress.SetText(sent);
				progress.Add();
                System.Threading.Thread.Sleep(1000);

                // The fade lowers opacity by 0.01 every 30 ms, starting at 0.9. That is roughly 90
                // steps, about 2.7 seconds, and DoEvents repaints the window after each step.
                double opacity = 0.9;
                do
                {
                    progress.Opacity = opacity;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(30);
                    opacity -= .01;
                }
                while (opacity > 0);

                progress.Finished();
                progress.Dispose();

            }
        }

	}
}
