/*
 * Offers four fixed choices. Each button carries its own DialogResult, so ShowDialog returns the
 * choice and the form needs no click handlers. Enter picks the new glossary through AcceptButton,
 * and Escape cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// The start wizard of the editor: a new glossary (OK), open one (Retry) or import files
	/// (Ignore). Abbrechen leaves the editor empty.
	/// </summary>
	public class FormEditWizard : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelQuestion;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Stays null in this form; Dispose releases it only when it is set.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormEditWizard()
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
			this.labelQuestion = new System.Windows.Forms.Label();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelQuestion
			// 
			this.labelQuestion.Location = new System.Drawing.Point(12, 12);
			this.labelQuestion.Name = "labelQuestion";
			this.labelQuestion.Size = new System.Drawing.Size(296, 20);
			this.labelQuestion.TabIndex = 0;
			this.labelQuestion.Text = "Was möchten Sie tun?";
			// 
			// buttonNew
			// 
			this.buttonNew.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonNew.Location = new System.Drawing.Point(12, 40);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(296, 30);
			this.buttonNew.TabIndex = 1;
			this.buttonNew.Text = "Ein neues Glossar erstellen";
			this.buttonNew.UseVisualStyleBackColor = true;
			// 
			// buttonOpen
			// 
			this.buttonOpen.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.buttonOpen.Location = new System.Drawing.Point(12, 76);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(296, 30);
			this.buttonOpen.TabIndex = 2;
			this.buttonOpen.Text = "Ein vorhandenes Glossar öffnen";
			this.buttonOpen.UseVisualStyleBackColor = true;
			// 
			// buttonImport
			// 
			this.buttonImport.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.buttonImport.Location = new System.Drawing.Point(12, 112);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(296, 30);
			this.buttonImport.TabIndex = 3;
			this.buttonImport.Text = "Dateien als Glossar importieren";
			this.buttonImport.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(218, 156);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormEditWizard
			// 
			this.AcceptButton = this.buttonNew;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(320, 191);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImport);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.labelQuestion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEditWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Glossareditor";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
