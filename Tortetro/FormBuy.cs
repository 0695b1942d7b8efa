/*
 * Builds a fixed-size modal notice whose only button returns DialogResult.OK and is both accept
 * and cancel button, so Enter, Esc and a click all close it the same way.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// Shown when an unregistered copy reaches the demo limit of 20 entries a glossary
	/// (Glossar._AddEntry): more entries need the full version.
	/// </summary>
	public class FormBuy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Button buttonOk;
		private System.ComponentModel.Container components = null;

		public FormBuy()
		{
			InitializeComponent();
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
			this.labelText = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(12, 12);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(316, 60);
			this.labelText.TabIndex = 0;
			this.labelText.Text = "Die Demoversion von Tortetro erlaubt höchstens 20 Einträge pro Glossar.\r\nUm weitere Einträge hinzuzufügen, benötigen Sie die Vollversion.";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(253, 78);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// FormBuy
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonOk;
			this.ClientSize = new System.Drawing.Size(340, 113);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBuy";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vollversion";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
