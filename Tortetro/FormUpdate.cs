/*
 * Checks for and installs a newer release of the program. When the form is shown, a one-shot timer
 * downloads a version XML file into the temp folder. Its completion handler reads the listed file
 * names and compares the version with the running assembly. If the version is newer, the files are
 * downloaded one after another through chained completion callbacks that share webClient, dlFiles
 * and dlFileIndex; the last step starts the setup and closes the main form. Otherwise a repair
 * button appears while the window fades out, and the repair reruns the same download chain from
 * the first file. Closing the form records the check time and saves the user settings.
 */
namespace Tortetro
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    public partial class FormUpdate : Form
    {
        private ProgressBar progressBar;
        private Label label1;
        private Panel panel1;
        private Label labelState;
        private Button buttonClose;
        /// <summary>
        /// Settings object whose first UPDATE entry gets the current time in FormUpdate_FormClosed
        /// before it is saved.
        /// </summary>
        public CONFIGURATION config;
        /// <summary>
        /// Replaced for every download. The previous instance is disposed first, and the last one
        /// is disposed in DisposeComponents.
        /// </summary>
        public WebClient webClient;
        /// <summary>
        /// One-shot timer with the default interval. It is started in FormUpdate_Shown and stopped
        /// on its first tick, so the network request begins only after the form is on screen.
        /// </summary>
        private Timer timer;
        private Process process;
        private IContainer components;
        /// <summary>
        /// Fade-out timer. At 250 ms per tick and 0.02 opacity per step, the start value of 0.8
        /// reaches 0 after 40 ticks, about 10 seconds.
        /// </summary>
        private Timer timerClose;
        private Button buttonForceUpdate;
        /// <summary>
        /// Index into dlFiles of the download in flight. It is set to 0 after the version file is
        /// parsed and advanced after each file is saved.
        /// </summary>
        private int dlFileIndex;
        /// <summary>
        /// File names from the FILE nodes in document order. Each name is both the path appended to
        /// the update server address and the file name in the temp folder.
        /// </summary>
        private string[] dlFiles;
        private FormUpdateInfo formUpdateInfo;

        /// <summary>
        /// The flag stays false if InitializeComponent throws, and the finally block then disposes
        /// the half-built form before the exception propagates.
        /// </summary>
        public FormUpdate(CONFIGURATION config)
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.config = config;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Called only from Dispose(true). It releases the timers held by components and the
        /// current web client.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            if (this.webClient != null)
            {
                this.webClient.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormUpdate));
            this.progressBar = new ProgressBar();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.buttonForceUpdate = new Button();
            this.buttonClose = new Button();
            this.labelState = new Label();
            this.timer = new Timer(this.components);
            this.process = new Process();
            this.timerClose = new Timer(this.components);
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.progressBar.Location = new Point(8, 48);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(350, 10);
            this.progressBar.TabIndex = 3;
            this.label1.BackColor = Color.Transparent;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(8, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(350, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tortetro - Update";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.BackgroundImage = (Image) manager.GetObject("panel1.BackgroundImage");
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonForceUpdate);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.labelState);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(368, 70);
            this.panel1.TabIndex = 0;
            this.buttonForceUpdate.BackColor = Color.Transparent;
            this.buttonForceUpdate.FlatStyle = FlatStyle.Popup;
            this.buttonForceUpdate.Image = (Image) manager.GetObject("buttonForceUpdate.Image");
            this.buttonForceUpdate.Location = new Point(253, 25);
            this.buttonForceUpdate.Name = "buttonForceUpdate";
            this.buttonForceUpdate.Size = new Size(105, 21);
            this.buttonForceUpdate.TabIndex = 4;
            this.buttonForceUpdate.Text = "Onlinereparatur";
            this.buttonForceUpdate.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonForceUpdate.UseVisualStyleBackColor = false;
            this.buttonForceUpdate.Visible = false;
            this.buttonForceUpdate.Click += new EventHandler(this.buttonForceUpdate_Click);
            this.buttonClose.BackColor = Color.Transparent;
            this.buttonClose.FlatStyle = FlatStyle.Popup;
            this.buttonClose.Image = (Image) manager.GetObject("buttonClose.Image");
            this.buttonClose.Location = new Point(328, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(30, 18);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.labelState.BackColor = Color.Transparent;
            this.labelState.Location = new Point(5, 32);
            this.labelState.Name = "labelState";
            this.labelState.Size = new Size(353, 13);
            this.labelState.TabIndex = 2;
            this.labelState.Text = "Verbindung zu $ herstellen...";
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.process.StartInfo.Domain = "";
            this.process.StartInfo.LoadUserProfile = false;
            this.process.StartInfo.Password = null;
            this.process.StartInfo.StandardErrorEncoding = null;
            this.process.StartInfo.StandardOutputEncoding = null;
            this.process.StartInfo.UserName = "";
            this.process.SynchronizingObject = this;
            this.timerClose.Interval = 250;
            this.timerClose.Tick += new EventHandler(this.timerClose_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            base.ClientSize = new Size(374, 76);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormUpdate";
            base.Opacity = 0.8;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "Tortetro - Update";
            base.TopMost = true;
            base.Load += new EventHandler(this.FormUpdate_Load);
            base.Shown += new EventHandler(this.FormUpdate_Shown);
            base.FormClosed += new FormClosedEventHandler(this.FormUpdate_FormClosed);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Completion handler for each file in the chain. Each call saves one file, then either
        /// starts the next download with this same handler or launches the setup after the last
        /// file.
        /// </summary>
        private void DownloadUpdateSetupCallback(object sender, DownloadDataCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.labelState.Text = "Der Updatevorgang wurde abgebrochen.";
                Module1.ShowErrorNew(0, "Der Updatevorgang wurde abgebrochen", e.Error.Message, e.Error.Source, e.Error.StackTrace, e.Error.TargetSite.ToString(), e.Error.HelpLink, "FormUpdate.h", "DownloadUpdateSetupCallback(..)");
                base.Close();
            }
            else
            {
                try
                {
                    // The downloaded bytes go under the temp path with the file's listed name,
                    // overwriting any earlier copy.
                    File.WriteAllBytes(Path.GetTempPath() + @"/" + this.dlFiles[this.dlFileIndex], e.Result);
                    this.dlFileIndex++;
                    // With three listed files, the index becomes 1 and then 2, and each time the
                    // next download starts. After the third file it equals the length, 3, and the
                    // else branch runs.
                    if (this.dlFileIndex < this.dlFiles.Length)
                    {
                        if (this.webClient != null)
                        {
                            this.webClient.Dispose();
                        }
                        // A fresh client needs its handlers attached again, because the handlers
                        // were bound to the disposed instance.
                        this.webClient = new WebClient();
                        Uri address = new Uri("http://update.vendor.example" + @"/" + this.dlFiles[this.dlFileIndex]);
                        this.webClient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(this.DownloadUpdateSetupCallback);
                        this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgressCallback);
                        this.webClient.DownloadDataAsync(address);
                        this.labelState.Text = this.dlFiles[this.dlFileIndex] + " wird heruntergeladen...";
                        this.progressBar.Value = 0;
                    }
                    else
                    {
                        // The setup must be one of the files just saved to the temp folder. The
                        // program file path is wrapped in quotes so a path containing spaces
                        // reaches the setup as one argument.
                        Process.Start(Path.GetTempPath() + @"/" + "tortetro_setup.exe", "\"" + Module1.GetProgramFile() + "\"");
                        base.DialogResult = System.Windows.Forms.DialogResult.OK;
                        // Closes the open form named FormMain, matching the repair text that says
                        // the program is closed and then restarted.
                        Application.OpenForms["FormMain"].Close();
                    }
                }
                catch (Exception exception)
                {
                    Module1.ShowErrorNew(0, "Der Updatevorgang konnte nicht durchgeführt werden!", exception.Message, exception.Source, exception.StackTrace, exception.TargetSite.ToString(), exception.HelpLink, "FormUpdate.h", "DownloadUpdateSetupCallback(..)");
                    return;
                }
            }
        }

        private void FormUpdate_Load(object sender, EventArgs e)
        {
            // The borderless window has no start position of its own: it sits in the lower right corner.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            base.Location = new Point(area.Right - base.Width, area.Bottom - base.Height);
        }

        /// <summary>
        /// Runs when the version file download from timer_Tick completes. It decides between the
        /// update path and the up-to-date path.
        /// </summary>
        private void DownloadUpdateVersionCallback(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.labelState.Text = "Der Updatevorgang wurde abgebrochen.";
                Module1.ShowErrorNew(0, "Die Versionsdaten konnten nicht heruntergeladen werden", e.Error.Message, e.Error.Source, e.Error.StackTrace, Convert.ToString(e.Error.TargetSite), e.Error.HelpLink, "FormUpdate.h", "DownloadUpdateVersionCallback(..)");
                base.Close();
                return;
            }
            try
            {
                // version.xml: <UPDATE><VERSION>1.1.0.0</VERSION><FILE>tortetro_setup.exe</FILE>...</UPDATE>,
                // the files in the order they are fetched, the setup last.
                System.Xml.XmlDocument version = new System.Xml.XmlDocument();
                // Reads the same temp file name that timer_Tick passed to DownloadFileAsync.
                version.Load(Path.GetTempPath() + @"tortetro_update_version.xml");
                System.Xml.XmlNodeList files = version.SelectNodes("UPDATE/FILE");
                this.dlFiles = new string[files.Count];
                for (int i = 0; i < files.Count; i++)
                {
                    this.dlFiles[i] = files[i].InnerText;
                }
                this.dlFileIndex = 0;
                if (new Version(version.SelectSingleNode("UPDATE/VERSION").InnerText) > typeof(FormUpdate).Assembly.GetName().Version)
                {
                    // Disposes the client that fetched the version file before a new client starts
                    // the first download.
                    this.webClient.Dispose();
                    this.webClient = new WebClient();
                    Uri address = new Uri("http://update.vendor.example" + @"/" + this.dlFiles[this.dlFileIndex]);
                    this.webClient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(this.DownloadUpdateSetupCallback);
                    this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgressCallback);
                    this.webClient.DownloadDataAsync(address);
                    this.labelState.Text = this.dlFiles[this.dlFileIndex] + " wird heruntergeladen...";
                    this.progressBar.Value = 0;
                }
                else
                {
                    this.labelState.Text = "Tortetro ist auf dem neuesten Stand.";
                    // dlFiles is already filled and dlFileIndex is 0 here, which the repair button
                    // relies on.
                    this.buttonForceUpdate.Visible = true;
                    this.timerClose.Start();
                }
            }
            catch (Exception exception)
            {
                this.labelState.Text = "Der Updatevorgang wurde abgebrochen.";
                Module1.ShowErrorNew(0, "Die Versionsdaten konnten nicht gelesen werden", exception.Message, exception.Source, exception.StackTrace, Convert.ToString(exception.TargetSite), exception.HelpLink, "FormUpdate.h", "DownloadUpdateVersionCallback(..)");
                base.Close();
            }
        }

        /// <summary>
        /// Shared by the version download and every file download. The percentage, from 0 to 100,
        /// maps directly onto the bar's default range.
        /// </summary>
        private void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
        }

        private void FormUpdate_Shown(object sender, EventArgs e)
        {
            this.labelState.Text = "Verbinde mit " + "http://update.vendor.example" + "...";
            this.timer.Start();
        }

        /// <summary>
        /// The timer is stopped first so this handler runs only once per Shown event.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            this.timer.Stop();
            try
            {
                this.webClient = new WebClient();
                Uri address = new Uri("http://update.vendor.example" + @"/daten/version.xml");
                this.webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.DownloadUpdateVersionCallback);
                this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgressCallback);
                // Completion arrives through DownloadUpdateVersionCallback. The label update after
                // the call runs while the download proceeds asynchronously.
                this.webClient.DownloadFileAsync(address, Path.GetTempPath() + @"tortetro_update_version.xml");
                this.labelState.Text = "Die Versionsdaten werden heruntergeladen...";
            }
            catch (Exception exception)
            {
                this.labelState.Text = "Der Updatevorgang wurde abgebrochen.";
                Module1.ShowErrorNew(0, "Der Updatevorgang wurde abgebrochen!", exception.Message, exception.Source, exception.StackTrace, exception.TargetSite.ToString(), exception.HelpLink, "FormUpdate.h", "timer_Tick(..)");
                base.Close();
            }
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            base.Opacity -= 0.02;
            if (base.Opacity <= 0.0)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Runs on every close path, including errors, cancelled repair and the finished fade. Each
        /// of these counts as a completed check.
        /// </summary>
        private void FormUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.config.UPDATE[0].LASTUPDATEDATETIME = DateTime.Now;
            Module1.SaveUserSettings(this.config);
        }

        /// <summary>
        /// Offers a repair that reinstalls the current release, even when no newer version exists.
        /// </summary>
        private void buttonForceUpdate_Click(object sender, EventArgs e)
        {
            // Restores opacity and stops the fade so the window cannot close itself while the
            // dialog is open.
            base.Opacity = 0.8;
            this.timerClose.Stop();
            this.formUpdateInfo = new FormUpdateInfo();
            StreamWriter writer = new StreamWriter(new MemoryStream());
            writer.Write("<html><title>Tortetro - Onlinereparatur</title><body style=\"margin: 3px;\"><p style=\"font-family:Arial; font-size:9pt; font-weight:normal; color:rgb(0,0,0);\">");
            writer.Write("<br><span style=\"font-weight:bold;\">Tortetro - Onlinereparatur</span><br>");
            writer.Write("<br>Um die Onlinereparatur durchf&uuml;hren zu k&ouml;nnen wird der <span style=\"font-style:italic; font-weight:bold;\">Tortetro geschlossen</span> und nach der Reparatur automatisch wieder gestartet. Bitte <span style=\"font-style:italic; font-weight:bold;\">speichern</span> Sie daher Ihre Arbeit, bevor Sie die Reparatur starten.");
            writer.Write("</p></body></html>");
            writer.Flush();
            // The writer has left the stream position at its end. Rewinding lets the browser read
            // the HTML from the first byte.
            writer.BaseStream.Seek(0L, SeekOrigin.Begin);
            this.formUpdateInfo.webBrowser.DocumentStream = writer.BaseStream;
            this.formUpdateInfo.buttonOk.Text = "Reparatur starten";
            // Top-most forms are stepped back so the modal dialog can appear above them. They are
            // restored on both outcomes.
            Module1.StepBackTopMostForms();
            // Only a Yes result starts the repair. Any other result closes this form.
            if (this.formUpdateInfo.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                Module1.RestoreTopMostForms();
                if (this.webClient != null)
                {
                    this.webClient.Dispose();
                }
                this.webClient = new WebClient();
                // dlFileIndex is still 0 here, so the whole file list from the version file is
                // downloaded again and the normal chain ends by launching the setup.
                Uri address = new Uri("http://update.vendor.example" + @"/" + this.dlFiles[this.dlFileIndex]);
                this.webClient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(this.DownloadUpdateSetupCallback);
                this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgressCallback);
                this.webClient.DownloadDataAsync(address);
                this.labelState.Text = this.dlFiles[this.dlFileIndex] + " wird heruntergeladen...";
                this.progressBar.Value = 0;
            }
            else
            {
                Module1.RestoreTopMostForms();
                base.Close();
            }
        }

        /// <summary>
        /// With disposing true, the finally block ensures the base form is disposed even if
        /// releasing the components or the web client throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
