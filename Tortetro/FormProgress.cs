/*
 * Shows a borderless, topmost, semi-transparent progress dialog with a text label and a bar
 * running from 0 to a given maximum. SetProgression, Add and Finished move the bar, AddToMax grows
 * the range, and SetText changes the label. Each of these pumps pending messages so the window
 * repaints during long work. A user close is cancelled until progress passes the maximum, at which
 * point the form closes itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// Ein Dialogfenster, das den Fortschritt anzeigt.
	/// </summary>
	public class FormProgress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ProgressBar progressBar;
		
		/// <summary>
		/// Set only by SetProgression once progress exceeds the maximum; while false, FormClosing
		/// cancels user closes.
		/// </summary>
		private bool AllowClose;
		
		private System.ComponentModel.Container components = null;
		
		public FormProgress(int MaxProgression, string Text)
		{
			//
			// Erforderlich für die Windows Forms-Designerunterstützung
			//
			InitializeComponent();
			
			progressBar.Minimum	= 0;
			progressBar.Value	= 0;
			progressBar.Maximum	= MaxProgression;
			
			labelText.Text		= Text;
			
			AllowClose			= false;
			
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tortetro.FormProgress));
			this.labelText = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.BackColor = System.Drawing.Color.Transparent;
			this.labelText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelText.Location = new System.Drawing.Point(10, 7);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(298, 20);
			this.labelText.TabIndex = 1;
			this.labelText.Text = "Die Daten werden berechnet...";
			this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.labelText);
			this.panel1.Controls.Add(this.progressBar);
			this.panel1.Location = new System.Drawing.Point(1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(320, 56);
			this.panel1.TabIndex = 2;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(10, 30);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(298, 13);
			this.progressBar.Step = 1;
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 2;
			// 
			// FormProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(322, 58);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProgress";
			this.Opacity = 0.9;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Fortschritt";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgress_FormClosing);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Fortschrittsbalken auf das Maximum setzen.
		/// </summary>
		public void Finished()
		{
			// Maximum + 1 trips the overflow branch in SetProgression, so the bar shows full and
			// the form closes itself.
			SetProgression(progressBar.Maximum + 1, null);
		}
		
		/// <summary>
		/// Position in der Fortschrittsanzeige setzen.
		/// </summary>
		/// <param name="Progression">Fortschritt.</param>
		public void SetProgression(int Progression)
		{
			SetProgression(Progression, null);
		}
		
		/// <summary>
		/// Position in der Fortschrittsanzeige und angezeigter Test setzen.
		/// </summary>
		/// <param name="Progression">Fortschritt.</param>
		/// <param name="Text">Anzuzeigender Text.</param>
		public void SetProgression(int Progression, string Text)
		{
			// Values above Maximum are clamped, e.g. Maximum 10 and Progression 11 shows 10.
			if (Progression > progressBar.Maximum)
				progressBar.Value	= progressBar.Maximum;
			else
				progressBar.Value	= Progression;
			
			if (Text != null)
				labelText.Text		= Text;
			
			this.Update();
			// Lets the window process messages and repaint while the caller keeps the thread busy.
			Application.DoEvents();
			
			// AllowClose must be set before Close, because a programmatic Close reports
			// UserClosing and would otherwise be cancelled.
			if (Progression > progressBar.Maximum)
			{
				AllowClose			= true;
				Close();
			}
		}
		
		/// <summary>
		/// Anzeige um 1 weiterführen.
		/// </summary>
		public void Add()
		{
			// Calling this while Value equals Maximum passes Maximum + 1, which closes the form.
			SetProgression(progressBar.Value + 1, null);
		}
		
		/// <summary>
		/// Maximum der Fortschrittsanzeige um bestimmte Anzahl erweitern.
		/// </summary>
		/// <param name="Value">Anzahl, um die erweitert werden soll.</param>
		public void AddToMax(int Value)
		{
			progressBar.Maximum += Value;
			Application.DoEvents();
			this.Update();
		}
		
		/// <summary>
		/// Maximum der Fortschrittsanzeige um 1 erweitern.
		/// </summary>
		public void AddToMax()
		{
			progressBar.Maximum++;
			Application.DoEvents();
			this.Update();
		}
		
		/// <summary>
		/// Angezeigten Text ändern.
		/// </summary>
		/// <param name="Text">Neuer Text.</param>
		public void SetText(string Text)
		{
			labelText.Text = Text;
			Application.DoEvents();
			this.Update();
		}

		private void FormProgress_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closes for other reasons, such as Windows shutdown, are never blocked.
			if (!AllowClose && e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
				e.Cancel	= true;
		}
	}
}
